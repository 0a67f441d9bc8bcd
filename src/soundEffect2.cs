using UnityEngine;

/// <summary>
/// The second set of race sound effects (tag soundEffect2); each one plays its own AudioSource.
/// </summary>
[System.Serializable]
public class soundEffect2 : MonoBehaviour
{
	public AudioSource collisionSound;
	public AudioSource gongSound;
	public AudioSource goSound;
	public AudioSource levelUpSound;
	public AudioSource stageSound;

	public virtual void SoundCollision()
	{
		collisionSound.Play();
	}

	public virtual void SoundGong()
	{
		gongSound.Play();
	}

	public virtual void SoundGo()
	{
		goSound.Play();
	}

	public virtual void SoundLevelUp()
	{
		levelUpSound.Play();
	}

	public virtual void SoundStage()
	{
		stageSound.Play();
	}
}
