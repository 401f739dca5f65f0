/*
 * Pairs a height, name and link; isGetted counts the spot as reached when the saved best height (0
 * if unsaved) is at least its height.
 */
using UnityEngine;

public class Spot {
	public	float height;
	public	string name=string.Empty;
	public	string link=string.Empty;
	public Spot(float height,string name,string link){
		this.height = height;
		this.name = name;
		this.link = link;
	}
	
	public bool isGetted(){
		int hiPoint = PlayerPrefs.GetInt (PlayerPrefConst.KEY_PLAYER_HI_POINT);
		if(this.height <= hiPoint){
			return true;
		}	
		return false;
		
	}	
}
