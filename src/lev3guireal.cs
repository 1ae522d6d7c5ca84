/*
 * Draws the level's controls on every GUI pass: a top-right button that loads scene 3, a
 * "Loading..." label once a load starts, and a button that loads scene 14 once the finall3 on
 * FinalPoint reports ReachedFinal.
 */
using System;
using UnityEngine;

[Serializable]
public class lev3guireal : MonoBehaviour
{
	public Transform FinalPoint;

	public GUISkin gSkin;

	public GUISkin FinalPointSkin;

	public Texture2D backdrop;

	private bool isLoading;

	public lev3guireal()
	{
		isLoading = false;
	}

	public void OnGUI()
	{
		if (gSkin) GUI.skin = gSkin;
		else Debug.Log("StartMenuGUI : GUI Skin object missing!");
		GUIStyle style = new GUIStyle();
		style.normal.background = backdrop;
		if (GUI.Button(Rect.MinMaxRect(Screen.width * 0.912f, Screen.height * 0.044f, Screen.width * 0.996f, Screen.height * 0.252f), "\n"))
		{
			isLoading = true;
			Application.LoadLevel(3);
		}
		if (isLoading)
		{
			// The label is drawn at double scale, and this matrix stays in effect for the rest of
			// this OnGUI call, including the final button.
			GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, Vector3.one * 2);
			GUI.Label(new Rect(Screen.width * 0.037f, Screen.height * 0.045f, 400, 70), "Loading...", "mainMenuTitle");
		}
		if (FinalPointSkin) GUI.skin = FinalPointSkin;
		else Debug.Log("StartMenuGUI : GUI Skin object missing!");
		if (FinalPoint.GetComponent<finall3>().ReachedFinal != 0
			&& GUI.Button(new Rect((Screen.width / 2), (Screen.height / 2), Screen.width * 0.5f, Screen.height * 0.31111112f), "Next Level Code is:\n3BM7XT\n\n(Click to continue)"))
		{
			isLoading = true;
			Application.LoadLevel(14);
		}
	}

	public void Main()
	{
	}
}
