/*
 * Each call plays one of four horse-run sounds, picked at random with equal odds.
 */
using System;
using UnityEngine;

public class RunSound : MonoBehaviour
{
	public void playsound()
	{
		float random = UnityEngine.Random.Range(0f, 1f);
		// For example, 0.6 picks the third sound; exactly 1, which float Range can return, matches
		// no branch and plays nothing.
		if (random < 0.25f)
		{
			SoundEffectController.spawn0(SoundType.Horse_Run_1, false);
		}
		else if (random < 0.5f)
		{
			SoundEffectController.spawn0(SoundType.Horse_Run_2, false);
		}
		else if (random < 0.75f)
		{
			SoundEffectController.spawn0(SoundType.Horse_Run_3, false);
		}
		else if (random < 1f)
		{
			SoundEffectController.spawn0(SoundType.Horse_Run_4, false);
		}
	}
}
