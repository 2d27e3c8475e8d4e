/// <summary>
/// Plays game sounds. No audio device here: it only keeps what was asked for, the last effect and
/// the background music.
/// </summary>
public class SoundEffectController {
	static SoundEffectController ins;

	public static SoundType? lastSound { get; private set; }
	public static SoundType? backgroundMusic { get; private set; }

	public static SoundEffectController getIns() {
		if (ins == null) {
			ins = new SoundEffectController();
		}
		return ins;
	}

	public static void spawn0(SoundType soundType, bool randomPitch = true) {
		lastSound = soundType;
	}

	public static void spawn(SoundType soundType) {
		spawn0(soundType);
	}

	public void spawn(SoundType soundType, bool randomPitch, bool loop) {
		spawn0(soundType, randomPitch);
	}

	public static void play(SoundType soundType) {
		spawn0(soundType);
	}

	public static void playBackgroundMusic(SoundType soundType) {
		backgroundMusic = soundType;
	}

	public static void stopBackgroundMusic() {
		backgroundMusic = null;
	}
}
