using UnityEngine;

public class Density {
	/// <summary>
	/// dpをピクセルにする (Androidと同じく160dpiが基準)
	/// </summary>
	public static float convertDentity(float dp)
	{
		return dp * Screen.dpi / 160f;
	}
}
