using UnityEngine;

public class Controller : MonoBehaviour {

	public PlayerControl player;

	public GUITexture rightButton;
	public GUITexture leftButton;
	public GUITexture jumpButton;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		#if UNITY_ANDROID
		if (Input.touchCount > 0)
		{
			for (int i=0; i<Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);

				if (rightButton.HitTest(touch.position))
				{
					player.moveRight();
				}

				if (leftButton.HitTest(touch.position))
				{
					player.moveLeft();
				}

				if (jumpButton.HitTest(touch.position))
				{
					player.jump();
				}
			}
		}
		#endif
	}
}
