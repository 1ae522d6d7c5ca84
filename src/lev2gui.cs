/*
 * Draws a top-right button that loads scene index 3, and a double-size loading label once that
 * button has been clicked.
 */
using UnityEngine;

[System.Serializable]
public class lev2gui : MonoBehaviour
{
    public Transform FinalPoint;
    public GUISkin gSkin;
    public GUISkin FinalPointSkin;
    public Texture2D backdrop;
    private bool isLoading = false;

    public void OnGUI()
    {
        if (gSkin)
            GUI.skin = gSkin;
        else
            print("StartMenuGUI : GUI Skin object missing!");

        GUIStyle customButton = new GUIStyle();
        customButton.normal.background = backdrop;

        // MinMaxRect takes edges, so the button spans 91.2% to 99.8% of the width and 0.2% to 21%
        // of the height, measured from the top.
        if (GUI.Button(Rect.MinMaxRect(Screen.width * 0.912f, Screen.height * 0.002f, Screen.width * 0.998f, Screen.height * 0.21f), "\n"))
        {
            isLoading = true;
            Application.LoadLevel(3);
        }

        if (isLoading == true)
        {
            // Scaling by 2 also doubles the label's rect, so on a 1000-pixel-wide screen its left
            // edge lands at 74 pixels.
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, Vector3.one * 2);
            GUI.Label(new Rect(Screen.width * 0.037f, Screen.height * 0.045f, 400, 70), "Loading...", "mainMenuTitle");
        }

        if (FinalPointSkin)
            GUI.skin = FinalPointSkin;
        else
            print("StartMenuGUI : GUI Skin object missing!");
    }
}
