/*
 * Draws a button in the top-right area, captioned only by a newline, that loads scene index 6 and
 * from then on shows a "Loading..." label. Each OnGUI pass starts with gSkin active and leaves
 * FinalPointSkin as the global GUI skin.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LevelLoadButton6 : MonoBehaviour
{
	public GUISkin gSkin;

	public GUISkin FinalPointSkin;

	public Texture2D backdrop;

	private bool isLoading;

	public LevelLoadButton6() : base()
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
		GUIStyle backdropStyle = new GUIStyle();
		backdropStyle.normal.background = this.backdrop;
		// Corners are screen fractions, so on a 1000x1000 screen the button spans x 866 to 972 and
		// y 38 to 232.
		if (GUI.Button(Rect.MinMaxRect(Screen.width * 0.866f, Screen.height * 0.038f, Screen.width * 0.972f, Screen.height * 0.232f), "\n"))
		{
			this.isLoading = true;
			Application.LoadLevel(6);
		}
		if (this.isLoading)
		{
			// The 2x scale doubles the label rect, so 400x70 shows as 800x140.
			GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, Vector3.one * 2);
			GUI.Label(new Rect(Screen.width * 0.037f, Screen.height * 0.045f, 400, 70), "Loading...", "mainMenuTitle");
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
