/*
 * Reaches scene index 37 by either of two routes: a button at the top-right corner, or the
 * UPDATEcubeL6 component on FinalPoint reporting IsRoboballPos2 equal to 3. Either route sets
 * isLoading, so later OnGUI calls draw a "Loading..." label until the new scene replaces this one.
 */
using System;
using System.Diagnostics;
using RuntimeServices = Boo.Lang.Runtime.RuntimeServices;

[Serializable]
public class StartMenuRoboPos2 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform FinalPoint;

	public UnityEngine.GUISkin gSkin;

	public UnityEngine.GUISkin FinalPointSkin;

	public UnityEngine.Texture2D backdrop;

	private bool isLoading;

	public StartMenuRoboPos2()
	{
		this.isLoading = false;
	}

	public void OnGUI()
	{
		if (this.gSkin != null)
		{
			UnityEngine.GUI.skin = this.gSkin;
		}
		else
		{
			UnityEngine.Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}
		UnityEngine.GUIStyle backdropStyle = new UnityEngine.GUIStyle();
		backdropStyle.normal.background = this.backdrop;
		// On a 1000x800 screen this spans x 910 to 998 and y 0 to about 166, an 88 by 166 button
		// flush with the top edge.
		if (UnityEngine.GUI.Button(UnityEngine.Rect.MinMaxRect(UnityEngine.Screen.width * 0.91f, UnityEngine.Screen.height * 0f, UnityEngine.Screen.width * 0.998f, UnityEngine.Screen.height * 0.208f), "\n"))
		{
			this.isLoading = true;
			UnityEngine.Application.LoadLevel(37);
		}
		if (this.isLoading)
		{
			UnityEngine.GUI.matrix = UnityEngine.Matrix4x4.TRS(new UnityEngine.Vector3(0f, 0f, 0f), UnityEngine.Quaternion.identity, UnityEngine.Vector3.one * 2f);
			UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width * 0.037f, UnityEngine.Screen.height * 0.045f, 400f, 70f), "Loading...", "mainMenuTitle");
		}
		if (FinalPointSkin != null)
		{
			UnityEngine.GUI.skin = FinalPointSkin;
		}
		else
		{
			UnityEngine.Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}
		// Read by name at runtime, so the property must exist on UPDATEcubeL6 with exactly this
		// spelling.
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(this.FinalPoint.GetComponent<UPDATEcubeL6>(), "IsRoboballPos2"), 3))
		{
			this.isLoading = true;
			UnityEngine.Application.LoadLevel(37);
		}
	}

	public void Main()
	{
	}
}
