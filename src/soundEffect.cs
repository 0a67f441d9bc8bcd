using UnityEngine;

/// <summary>
/// Sound effects of the menus and races (tag soundEffect); each one plays its own AudioSource.
/// </summary>
[System.Serializable]
public class soundEffect : MonoBehaviour
{
	public AudioSource checkpointSound;
	public AudioSource iconeMenuSound;
	public AudioSource bonusPlusSound;
	public AudioSource stageSound;
	public AudioSource gong2Sound;

	public virtual void SoundCheckpoint()
	{
		checkpointSound.Play();
	}

	public virtual void SoundIconeMenu()
	{
		iconeMenuSound.Play();
	}

	public virtual void SoundBonusPlus()
	{
		bonusPlusSound.Play();
	}

	public virtual void SoundStage()
	{
		stageSound.Play();
	}

	public virtual void SoundGong2()
	{
		gong2Sound.Play();
	}
}
