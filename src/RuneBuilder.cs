/*
 * Drives a rune summon effect. Setting mRune tints every listed particle system with the rune's
 * colour and passes the rune to each rune and gem sprite binder. playSummonAnim and playCancelAnim
 * switch between two mutually exclusive child objects.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class RuneBuilder : MonoBehaviour
{
	[Header("The list of paritcle system want to change color following rune color.")]
	[SerializeField]
	private ParticleSystem[] particleSystems;

	[SerializeField]
	private RuneSpriteRendererBinder[] runeSpriteRendererBinders;

	[SerializeField]
	private GemSpriteRendererBinder[] gemSpriteRendererBinders;

	[SerializeField]
	private GameObject summonObject;

	[SerializeField]
	private GameObject cancleObject;

	public MRune mRune
	{
		set
		{
			// The colour name is lowercased before the lookup, so the rune's color string may be
			// in any case.
			Color32 color = WorldRune.runeColorMap[value.color.ToLower()];
			ParticleSystem[] array = particleSystems;
			foreach (ParticleSystem obj in array)
			{
				// MainModule is a struct wrapper around the particle system, so writing to this
				// local copy still changes the system.
				ParticleSystem.MainModule main = obj.main;
				main.startColor = new ParticleSystem.MinMaxGradient(color);
			}
			RuneSpriteRendererBinder[] runeBinders = runeSpriteRendererBinders;
			foreach (RuneSpriteRendererBinder runeSpriteRendererBinder in runeBinders)
			{
				runeSpriteRendererBinder.mRune = value;
			}
			GemSpriteRendererBinder[] gemBinders = gemSpriteRendererBinders;
			foreach (GemSpriteRendererBinder gemSpriteRendererBinder in gemBinders)
			{
				gemSpriteRendererBinder.mRune = value;
			}
		}
	}

	private void destroyMe()
	{
		Object.Destroy(base.gameObject);
	}

	public void playSummonAnim()
	{
		summonObject.SetActive(true);
		cancleObject.SetActive(false);
	}

	public void playCancelAnim()
	{
		summonObject.SetActive(false);
		cancleObject.SetActive(true);
	}
}
