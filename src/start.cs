using UnityEngine;

/// <summary>
/// The menu's start button: hidden and unclickable until a race menu calls Montre; a click opens
/// the loading page.
/// </summary>
[System.Serializable]
public class start : MonoBehaviour
{
	public virtual void Start()
	{
		Cache();
	}

	public virtual void OnMouseDown()
	{
		Application.LoadLevel("LoadingPage");
	}

	public virtual void Montre()
	{
		renderer.enabled = true;
		collider.enabled = true;
	}

	public virtual void Cache()
	{
		renderer.enabled = false;
		collider.enabled = false;
	}
}
