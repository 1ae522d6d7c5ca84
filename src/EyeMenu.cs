/*
 * Draws a skinned IMGUI screen with one top-right button that loads scene 23 and then shows a
 * doubled-size loading label.
 */
using UnityEngine;

public class EyeMenu : MonoBehaviour {
	
	public GUISkin gSkin, FinalPointSkin;
	public Texture2D backdrop;
	private bool isLoading=false;

	
	
	void  OnGUI (){
		if (gSkin){
			GUI.skin = gSkin;
		}else{
			Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}
		GUIStyle buttonBackground = new GUIStyle();
		buttonBackground.normal.background = backdrop;
		
		
		// On a 1000x500 screen this rect spans x 887–968 and y 34–130.
		if (GUI.Button( Rect.MinMaxRect(Screen.width*0.887f, Screen.height*0.068f, Screen.width*0.968f, Screen.height*0.26f), "\n")  ){
			isLoading = true;
			Application.LoadLevel(23);}
		
		// The flag is never reset here, so once set the label is drawn on every later call.
		if(isLoading){
			GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (2, 2, 2));
			GUI.Label(new Rect(Screen.width*0.037f,Screen.height*0.045f,400,70), "Loading...", "mainMenuTitle");
		}
		
		
		// Set last, so FinalPointSkin stays the active skin once this method's controls are drawn.
		if (FinalPointSkin){
			GUI.skin = FinalPointSkin;
		}else{
			Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}	
	}
}
