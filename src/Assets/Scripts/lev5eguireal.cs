/*
 * Draws this level's GUI. A corner button loads scene 29, and a "Loading..." label appears once
 * loading starts. Scene 29 also loads on its own when UpdateCube's UPDATEcubeL5 component reports
 * IsTankFinished equal to 1. The check runs on every OnGUI call.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class lev5eguireal : MonoBehaviour
{
	public Transform plane;
	public Transform UpdateCube;
	public Transform FinalPoint;
	public Transform DeadPoint;
	public GUISkin gSkin;
	public GUISkin FinalPointSkin;
	public Texture2D backdrop;
	private bool isLoading;
	public lev5eguireal()
	{
		isLoading = false;
	}

	public void OnGUI()
	{
		if( gSkin )GUI.skin = gSkin; else Debug.Log( "StartMenuGUI : GUI Skin object missing!" );
		GUIStyle backdropStyle = new GUIStyle();
		backdropStyle.normal.background = backdrop;
		// The button rectangle is given as screen fractions, so it keeps its place at any
		// resolution.
		if( GUI.Button( Rect.MinMaxRect(( Screen.width * 0.88f ), ( Screen.height * 0.104f ), ( Screen.width * 0.966f ), ( Screen.height * 0.306f )), "100\n" ))
		{
			isLoading = true;
			Application.LoadLevel( 29 );
		}
		if( isLoading )
		{
			// Scales all later GUI drawing in this call by 2, including the label below.
			GUI.matrix = Matrix4x4.TRS( new Vector3(0, 0, 0 ), Quaternion.identity, Vector3.one * 2 );
			GUI.Label( new Rect(( Screen.width * 0.037f ), ( Screen.height * 0.045f ), 400, 70 ), "Loading...", "mainMenuTitle" );
		}
		if( FinalPointSkin )GUI.skin = FinalPointSkin; else Debug.Log( "StartMenuGUI : GUI Skin object missing!" );
		// Reads the property by name through Boo late binding. A renamed or missing property fails
		// only at runtime, and UpdateCube must have the component.
		if( RuntimeServices.EqualityOperator( RuntimeServices.GetProperty( UpdateCube.GetComponent( typeof( UPDATEcubeL5 )), "IsTankFinished" ), 1 ))
		{
			isLoading = true;
			Application.LoadLevel( 29 );
		}
	}

	public void Main()
	{
	}
}
