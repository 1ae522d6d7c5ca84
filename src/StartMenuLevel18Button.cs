/*
 * On each GUI pass this applies gSkin and draws a screen-relative button that loads scene 18. Once
 * the button is clicked it shows a double-size Loading label, then switches GUI.skin to
 * FinalPointSkin; a missing skin is only logged.
 */
using UnityEngine;

[System.Serializable]
public class StartMenuLevel18Button : MonoBehaviour {
	public GUISkin gSkin;
	public GUISkin FinalPointSkin;
	public Texture2D backdrop;
	private bool isLoading = false;
	public StartMenuLevel18Button() {	}

	public virtual void OnGUI() {
		if(gSkin) {
			GUI.skin = gSkin;
		} else {
					Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}
				GUIStyle style = new GUIStyle();
		style.normal.background = backdrop;
		// MinMaxRect takes corners rather than a size, so on a 1000x500 screen this spans x 892 to
		// 968 and y 0 to 97, touching the top edge.
		if(GUI.Button(Rect.MinMaxRect((Screen.width * 0.892f),(Screen.height * 0.000f),(Screen.width * 0.968f),(Screen.height * 0.194f)),"\n")) {
			isLoading = true;
						Application.LoadLevel(18);
		}
		if(isLoading) {
			// Scaling about the origin doubles the label's offset as well as its 400x70 size.
			GUI.matrix = Matrix4x4.TRS((new Vector3(0,0,0)),(Quaternion.identity),((Vector3.one) * (2)));
			GUI.Label((new Rect((Screen.width * 0.037f),(Screen.height * 0.045f),400,70)),"Loading...","mainMenuTitle");
		}
				if(FinalPointSkin) {
			GUI.skin = FinalPointSkin;
		} else {
					Debug.Log("StartMenuGUI : GUI Skin object missing!");
		}
	}

	public virtual void Main() {
	}
}
