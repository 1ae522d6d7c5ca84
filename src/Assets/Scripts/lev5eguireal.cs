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
		if( ( bool )gSkin )GUI.skin = gSkin; else Debug.Log( "StartMenuGUI : GUI Skin object missing!" );
		GUIStyle gUIStyle = new GUIStyle();
		gUIStyle.normal.background = backdrop;
		if( GUI.Button( Rect.MinMaxRect(( ( float )Screen.width * 0.88f ), ( ( float )Screen.height * 0.104f ), ( ( float )Screen.width * 0.966f ), ( ( float )Screen.height * 0.306f )), "100\n" ))
		{
			isLoading = true;
			Application.LoadLevel( 29 );
		}
		if( isLoading )
		{
			GUI.matrix = Matrix4x4.TRS( new Vector3(( float )0, ( float )0, ( float )0 ), Quaternion.identity, Vector3.one * ( float )2 );
			GUI.Label( new Rect(( ( float )Screen.width * 0.037f ), ( ( float )Screen.height * 0.045f ), ( float )400, ( float )70 ), "Loading...", ( GUIStyle )"mainMenuTitle" );
		}
		if( ( bool )FinalPointSkin )GUI.skin = FinalPointSkin; else Debug.Log( "StartMenuGUI : GUI Skin object missing!" );
		if( RuntimeServices.EqualityOperator( RuntimeServices.GetProperty( UpdateCube.GetComponent( typeof( UPDATEcubeL5 )), "IsTankFinished" ), ( object )1 ))
		{
			isLoading = true;
			Application.LoadLevel( 29 );
		}
	}

	public void Main()
	{
	}
}
