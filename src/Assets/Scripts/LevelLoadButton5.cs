using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LevelLoadButton5 : MonoBehaviour
{
	public GUISkin gSkin;

	public GUISkin FinalPointSkin;

	public Texture2D backdrop;

	private bool isLoading;

	public LevelLoadButton5() : base()
	{
		this.isLoading = false;
	}

	public virtual void OnGUI()
	{
		if (gSkin)
		{
			GUI.skin = this.gSkin;
		}
		else
		{
			Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}
		GUIStyle gUIStyle = new GUIStyle();
		gUIStyle.normal.background = this.backdrop;
		if (GUI.Button(Rect.MinMaxRect((float)Screen.width * (float)0.866, (float)Screen.height * (float)0.038, (float)Screen.width * (float)0.972, (float)Screen.height * (float)0.232), "\n"))
		{
			this.isLoading = true;
			Application.LoadLevel(5);
		}
		if (this.isLoading)
		{
			GUI.matrix = Matrix4x4.TRS(new Vector3((float)0, (float)0, (float)0), Quaternion.identity, Vector3.one * (float)2);
			GUI.Label(new Rect((float)Screen.width * (float)0.037, (float)Screen.height * (float)0.045, (float)400, (float)70), "Loading...", "mainMenuTitle");
		}
		if (FinalPointSkin)
		{
			GUI.skin = this.FinalPointSkin;
		}
		else
		{
			Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}
	}
}
