/*
 * Draws this level's GUI. A corner button loads scene 3, and a "Loading..." label shows once
 * loading starts. When FinalPoint's shot3script reports FinalAchieved, a button shows the next
 * level code and loads scene 30. When DeadPoint's rocketscript reports IsDead, a button loads
 * scene 29.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class lev5guireal : MonoBehaviour
{
	public Transform plane;
	public Transform FinalPoint;
	public Transform DeadPoint;
	public GUISkin gSkin;
	public GUISkin FinalPointSkin;
	public Texture2D backdrop;
	private bool isLoading;
	public lev5guireal()
	{
		isLoading = false;
	}

	public void OnGUI()
	{
		if( gSkin )GUI.skin = gSkin; else Debug.Log( "StartMenuGUI : GUI Skin object missing!" );
		GUIStyle backdropStyle = new GUIStyle();
		backdropStyle.normal.background = backdrop;
		if( GUI.Button( Rect.MinMaxRect(( Screen.width * 0.954f ), ( Screen.height * 0.05f ), ( Screen.width * 0.982f ), ( Screen.height * 0.18f )), "\n" ))
		{
			isLoading = true;
			Application.LoadLevel( 3 );
		}
		if( isLoading )
		{
			// Doubles the scale of the GUI drawing that follows in this call.
			GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0 ), Quaternion.identity, Vector3.one * 2 );
			GUI.Label( new Rect(( Screen.width * 0.037f ), ( Screen.height * 0.045f ), 400, 70 ), "Loading...", "mainMenuTitle" );
		}
		if( FinalPointSkin )GUI.skin = FinalPointSkin; else Debug.Log( "StartMenuGUI : GUI Skin object missing!" );
		// Because of the && short-circuit, the button is drawn only while the flag is true. The
		// flag is read by name through late binding and turned into a bool.
		if( RuntimeServices.ToBool( RuntimeServices.GetProperty( FinalPoint.GetComponent( typeof( shot3script )), "FinalAchieved" )) && GUI.Button( new Rect(( Screen.width * 0.584f ), ( Screen.height * 0.38f ), ( Screen.width * 0.5f ), ( Screen.height * 0.31111112f )), "Next Level Code is:\nTHEFT5\n\n(Click to proceed)" ))
		{
			isLoading = true;
			Application.LoadLevel( 30 );
		}
		// Uses the same rectangle as the success button, so the two overlap if both flags are
		// true. IsDead is set by rocketscript five seconds after the explosion.
		if( RuntimeServices.ToBool( RuntimeServices.GetProperty( DeadPoint.GetComponent( typeof( rocketscript )), "IsDead" )) && GUI.Button( new Rect(( Screen.width * 0.584f ), ( Screen.height * 0.38f ), ( Screen.width * 0.5f ), ( Screen.height * 0.31111112f )), "You died ( IN EXPLOSION )...\n\n(Click to proceed)" ))
		{
			isLoading = true;
			Application.LoadLevel( 29 );
		}
	}

	public void Main()
	{
	}
}
