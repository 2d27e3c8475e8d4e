/*
 * Adds a randomly chosen arrow hit sound to a skirmisher projectile's hit, gate-block and miss
 * handling. The base behaviour runs in each case, before the sound for a hit or a block and after
 * it for a miss.
 */
using System;
using UnityEngine;

public class Projectile303 : BaseSkirmisherProjectile
{
    protected override void onHit()
    {
        base.onHit();
        playHitSound();
    }

    protected override void onBlockByGate()
    {
        base.onBlockByGate();
        playHitSound();
    }

    protected override void onMiss()
    {
        playHitSound();
        base.onMiss();
    }

    private void playHitSound()
    {
        // One random draw picks one of five sounds in bands of 0.2, so 0.45 plays Arrow_Hit_2.
        // Unity's float Range can return exactly 1, which plays no sound.
        float rnd = UnityEngine.Random.Range(0f, 1f);
        if (rnd < 0.2f)
        {
            SoundEffectController.play(SoundType.Arrow_Hit);
        }
        else if (rnd < 0.4f)
        {
            SoundEffectController.play(SoundType.Arrow_Hit_1);
        }
        else if (rnd < 0.6f)
        {
            SoundEffectController.play(SoundType.Arrow_Hit_2);
        }
        else if (rnd < 0.8f)
        {
            SoundEffectController.play(SoundType.Arrow_Hit_3);
        }
        else if (rnd < 1f)
        {
            SoundEffectController.play(SoundType.Arrow_Hit_4);
        }
    }
}
