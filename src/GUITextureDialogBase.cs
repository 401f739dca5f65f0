/*
 * Draws the attached GUITexture's image on each GUI pass over the whole screen minus a
 * density-scaled margin: marginWidth at the left and right, 20 at the top and bottom.
 */
using UnityEngine;

public class GUITextureDialogBase : MonoBehaviour {

	private Texture background;
	public float marginWidth = 10;

	// Use this for initialization
	void Start () {
		background = GetComponent <GUITexture> ().texture;
	}

	void OnGUI() {
		GUI.DrawTexture(new Rect(Density.convertDentity(marginWidth),
		                         Density.convertDentity(20),
		                         Screen.width - Density.convertDentity(marginWidth) * 2f,
		                         Screen.height - Density.convertDentity(20) * 2f), background);
	}
}
