/*
 * Draws a skinned IMGUI screen whose lower-right button, or end3_.next on CheckTime reaching 1,
 * loads scene 3 and shows a doubled-size loading label.
 */
using UnityEngine;

public class EndScreenMenu : MonoBehaviour {
	
	public GUISkin gSkin, FinalPointSkin;
	public Texture2D backdrop;
	private bool isLoading=false;
	
	
	public Transform CheckTime;

	
	void  OnGUI (){
		if (gSkin){
			GUI.skin = gSkin;
		}else{
			Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}
		GUIStyle buttonBackground = new GUIStyle();
		buttonBackground.normal.background = backdrop;
		
		
		// This is checked on each OnGUI call. On a 1000x500 screen the button spans x 536–990 and
		// y 382–491.
		if (GUI.Button( Rect.MinMaxRect(Screen.width*0.536f, Screen.height*0.764f, Screen.width*0.99f, Screen.height*0.982f), "\n")||CheckTime.GetComponent<end3_>().next==1)
		{
			isLoading = true;
			Application.LoadLevel(3);}
		
		if(isLoading){
			// Doubles the GUI scale, so the label's 400x70 rect draws as 800x140.
			GUI.matrix = Matrix4x4.TRS (new Vector3(0,0,0), Quaternion.identity, new Vector3 (2, 2, 2));
			GUI.Label(new Rect(Screen.width*0.037f,Screen.height*0.045f,400,70), "Loading...", "mainMenuTitle");
		}
		
		
		// Set last, so FinalPointSkin stays active after this method's controls are drawn.
		if (FinalPointSkin){
			GUI.skin = FinalPointSkin;
		}else{
			Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}	
	}
}
