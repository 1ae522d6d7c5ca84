/*
 * Draws a corner button that loads scene 3 and, once any load is requested, a double-size Loading
 * label. It also loads scene 20 as soon as FinalPoint's UPDATEcubeL4 reports CompleteCode 1.
 */
using System;
using UnityEngine;

[Serializable]
public class lev4guireal : MonoBehaviour
{
	public Transform FinalPoint;
	public GUISkin gSkin;
	public GUISkin FinalPointSkin;
	public Texture2D backdrop;

	private bool isLoading = false;

	public void OnGUI()
	{
		if (gSkin) GUI.skin = gSkin; else Debug.Log("StartMenuGUI : GUI Skin object missing!");
		GUIStyle buttonStyle = new GUIStyle();
		buttonStyle.normal.background = backdrop;
		// The button spans 90.2–99.6% of screen width and 4.8–27.6% of height. On a 1920x1080
		// screen that is x 1731.8 to 1912.3 and y 51.8 to 298.1.
		if (GUI.Button(Rect.MinMaxRect(Screen.width * 0.902f, Screen.height * 0.048f,Screen.width * 0.996f,Screen.height * 0.276f), "\n"))
		{
			isLoading = true;
			Application.LoadLevel(3);
		}

		if (isLoading)
		{
			GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, Vector3.one * 2);
			GUI.Label(new Rect(Screen.width * 0.037f, Screen.height * 0.045f, 400, 70), "Loading...", "mainMenuTitle");
		}

		if (FinalPointSkin) GUI.skin = FinalPointSkin; else Debug.Log("StartMenuGUI : GUI Skin object missing!");

		if (this.FinalPoint.GetComponent<UPDATEcubeL4>().CompleteCode == 1)
		{
			isLoading = true;
			Application.LoadLevel(20);
		}
	}
}
