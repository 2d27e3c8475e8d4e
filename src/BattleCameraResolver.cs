/*
 * Maps the screen's width-to-height ratio to battle camera orthographic sizes, with wider screens
 * getting smaller start and zoom sizes.
 */
using UnityEngine;

public class BattleCameraResolver
{
	public BattleCameraResolver()
	{
	}

	private static float screenAspect
	{
		get
		{
			// Both getters bucket this ratio at 1.4 and 1.7; a 1920x1080 screen gives about 1.78,
			// so start is 6.8 and zoom 5.7.
			return (float)Screen.width * 1f / (float)Screen.height;
		}
	}

	public static float startOrthographicSize
	{
		get
		{
			float result = 0f;
			float aspect = BattleCameraResolver.screenAspect;
			if (aspect <= 1.4f)
			{
				result = 8.3f;
			}
			else if (aspect <= 1.7f)
			{
				result = 7.3f;
			}
			else
			{
				result = 6.8f;
			}
			return result;
		}
	}

	public static float zoomOrthographicSize
	{
		get
		{
			float result = 0f;
			float aspect = BattleCameraResolver.screenAspect;
			if (aspect <= 1.4f)
			{
				result = 6.8f;
			}
			else if (aspect <= 1.7f)
			{
				result = 6.3f;
			}
			else
			{
				result = 5.7f;
			}
			return result;
		}
	}
}
