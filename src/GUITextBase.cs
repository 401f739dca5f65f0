using UnityEngine;

public class GUITextBase : MonoBehaviour {

	// Use this for initialization
	protected void Start () {
	
	}
	
	// Update is called once per frame
	protected void Update () {
		#if UNITY_ANDROID
		if (Input.touchCount > 0)
		{
			Debug.Log("touch");
			for (int i=0; i<Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);

				if (guiText.HitTest(touch.position))
				{
					Debug.Log("hit");
					onClick(touch);
				}
			}
		}
		#endif
	}

	protected virtual void onClick(Touch touch)
	{

	}
}
