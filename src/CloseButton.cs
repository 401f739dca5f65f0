using UnityEngine;

public class CloseButton : MonoBehaviour {
	
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void onClickButton(){
		// Scene name must match a scene added to the build.
		Application.LoadLevel ("top");
	}						
}
