/*
 * Shows one entry of SpotMaster.master, chosen by index. Start reveals the entry's name and height
 * if it has been reached, and shows the locked screen otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpotButton : MonoBehaviour {
	public int index;
	private Spot selectSpot;
	public GameObject getScreen;
	public Text nameText;
	public Text heightText;
	public GameObject notScreen;
	
	// Use this for initialization
	
	void Start () {
		selectSpot = SpotMaster.master[this.index];
		
		if(this.selectSpot.isGetted()){
			this.getScreen.SetActive(true);
			this.notScreen.SetActive(false);
			this.nameText.text = this.selectSpot.name;
			this.heightText.text = this.selectSpot.height+"m";
		}else{
			this.getScreen.SetActive(false);
			this.notScreen.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void onClickButton(){
		// Locked spots ignore clicks; reached ones open their link.
		if(this.selectSpot.isGetted()){
			Debug.Log("URL :"+ this.selectSpot.link);
      		Application.OpenURL (this.selectSpot.link);
      	}		
	}				
}
