/*
 * Draws a top-left button that loads scene index 3. Once finalscript on FinalPoint reports
 * FinalAchieved, it also draws a second button in FinalPointSkin that loads scene index 10.
 */
using UnityEngine;

[System.Serializable]
public class lev2guireal : MonoBehaviour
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

        // Edges run from 0 to 9.2% of the width and from 0.8% to 21.8% of the height.
        if (GUI.Button(Rect.MinMaxRect(Screen.width * 0, Screen.height * 0.008f, Screen.width * 0.092f, Screen.height * 0.218f), "\n"))
        {
            isLoading = true;
            Application.LoadLevel(3);
        }

        if (isLoading == true)
        {
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, Vector3.one * 2);
            GUI.Label(new Rect(Screen.width * 0.037f, Screen.height * 0.045f, 400, 70), "Loading...", "mainMenuTitle");
        }

        if (FinalPointSkin)
            GUI.skin = FinalPointSkin;
        else
            print("StartMenuGUI : GUI Skin object missing!");

        // Because of the &&, this button is neither drawn nor clickable until FinalAchieved is
        // nonzero. Its top-left corner sits at the screen centre; at 1920 by 1080 it covers 960 by
        // about 336 pixels.
        if (FinalPoint.GetComponent<finalscript>().FinalAchieved != 0 && GUI.Button(new Rect(Screen.width / 2, Screen.height / 2, Screen.width * 0.5f, Screen.height * 0.31111112f), "Next Level Code is:\n8DRHQ8\n\n(Click to proceed)"))
        {
            isLoading = true;
            Application.LoadLevel(10);
        }
    }
}
