/*
 * Draws a top-right button that loads level 22 and also loads level 22 once the finall3 component
 * on FinalPoint reports a nonzero ReachedFinal; after the button is pressed, a "Loading..." label
 * is drawn at double scale.
 */
using UnityEngine;

public class lev3eguireal : MonoBehaviour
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
            Debug.Log("StartMenuGUI : GUI Skin object missing!");

        GUIStyle backdropStyle = new GUIStyle();
        backdropStyle.normal.background = backdrop;

        // Edges are screen fractions, so the button keeps its relative place at any resolution; on
        // a 1000x500 screen it spans x 912–996 and y 22–126.
        if (GUI.Button(Rect.MinMaxRect(Screen.width * 0.912f, Screen.height * 0.044f, Screen.width * 0.996f, Screen.height * 0.252f), "\n"))
        {
            isLoading = true;
            Application.LoadLevel(22);
        }

        if (isLoading)
        {
            GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, Vector3.one * 2);
            GUI.Label(new Rect(Screen.width * 0.037f, Screen.height * 0.045f, 400, 70), "Loading...", "mainMenuTitle");
        }

        if (FinalPointSkin)
            GUI.skin = FinalPointSkin;
        else
            Debug.Log("StartMenuGUI : GUI Skin object missing!");

        // This runs on every GUI pass, so the level loads as soon as ReachedFinal changes.
        if (FinalPoint.GetComponent<finall3>().ReachedFinal != 0)
        {
            isLoading = true;
            Application.LoadLevel(22);
        }
    }
}
