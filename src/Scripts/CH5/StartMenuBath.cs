/*
 * Draws a screen-relative button that loads scene 41 when pressed, and loads the same scene
 * without input once FinalPoint's UPDATEcubeL6 reports IstVZtitlesOn equal to 7. OnGUI runs on
 * every GUI event, so that check repeats each frame, and isLoading adds a double-size Loading
 * label.
 */
using System;
using UnityEngine;

[System.Serializable]
public class StartMenuBath : MonoBehaviour
{
	public Transform FinalPoint;
	public GUISkin gSkin;
    public GUISkin FinalPointSkin;
   public Texture2D backdrop;
    private bool isLoading = false;
	
    public void OnGUI() {
	
		if (gSkin) GUI.skin = gSkin; else Debug.Log("StartMenuGUI : GUI Skin object missing!"); 
	
		GUIStyle backStyle = new GUIStyle();
		backStyle.normal.background = backdrop;
	
	   // The rect spans 84 to 97.2 percent of the width and 7.2 to 17.6 percent of the height, so
	   // at 1000 by 500 it covers x 840 to 972 and y 36 to 88.
	   if(GUI.Button(Rect.MinMaxRect(Screen.width*0.84f, Screen.height*0.072f, Screen.width*0.972f, Screen.height*0.176f), "\n")) 
			{
				isLoading = true;
				Application.LoadLevel(41);
			}
	
		if (isLoading) {
				GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, Vector3.one * 2);
				GUI.Label(new Rect(Screen.width*0.037f, Screen.height*0.045f, 400, 70), "Loading...", "mainMenuTitle");	
				}
        
        if (FinalPointSkin) GUI.skin = FinalPointSkin; else Debug.Log("StartMenuGUI : GUI Skin object missing!"); 
		if( this.FinalPoint.GetComponent<UPDATEcubeL6>().IstVZtitlesOn == 7 )
			{
				isLoading = true;
				Application.LoadLevel(41);
			}
	}

	
	public void Main () {
		
	}
}
