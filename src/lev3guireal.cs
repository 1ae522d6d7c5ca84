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
		if ((bool)(UnityEngine.Object)gSkin) GUI.skin = gSkin;
		else Debug.Log("StartMenuGUI : GUI Skin object missing!");
		GUIStyle style = new GUIStyle();
		style.normal.background = backdrop;
		if (GUI.Button(Rect.MinMaxRect((float)Screen.width * (float)0.912, (float)Screen.height * (float)0.044, (float)Screen.width * (float)0.996, (float)Screen.height * (float)0.252), "\n"))
		{
			isLoading = true;
			Application.LoadLevel(3);
		}
		if (isLoading)
		{
			GUI.matrix = Matrix4x4.TRS(new Vector3((float)0, (float)0, (float)0), Quaternion.identity, Vector3.one * (float)2);
			GUI.Label(new Rect((float)Screen.width * (float)0.037, (float)Screen.height * (float)0.045, (float)400, (float)70), "Loading...", "mainMenuTitle");
		}
		if ((bool)(UnityEngine.Object)FinalPointSkin) GUI.skin = FinalPointSkin;
		else Debug.Log("StartMenuGUI : GUI Skin object missing!");
		if (FinalPoint.GetComponent<finall3>().ReachedFinal != 0
			&& GUI.Button(new Rect((float)(Screen.width / 2), (float)(Screen.height / 2), (float)Screen.width * (float)0.5, (float)Screen.height * (float)0.31111112), "Next Level Code is:\n3BM7XT\n\n(Click to continue)"))
		{
			isLoading = true;
			Application.LoadLevel(14);
		}
	}

	public void Main()
	{
	}
}
