/*
 * Runs a tutorial screen: Main reveals the settings text and pause controls after a timed delay,
 * and Update swaps the start buttons whenever time is scaled. StartGame counts the tutorial run in
 * PlayerPrefs and loads Scene1.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class tutoGrasphism : MonoBehaviour
{
	public GameObject bouttonAssem;
	public GameObject pauseOption;

	public GameObject SettingText;
	public GameObject SettingIcone;

	public GameObject pause;
	public GameObject dePause;

	public GameObject fakeStart;
	public GameObject arrowAssem;
	public GameObject realStart;

	public GameObject fakeLoading;

	public void Start ()
	{

	}

	public void Update ()
	{
		if(realStart)
		{
			Vector3 place1 = realStart.transform.localPosition;
			place1.x = 0;
			realStart.transform.localPosition = place1;
		}

		// Whenever Time.timeScale is not 1, realStart ends each frame at x = -3000, because the
		// reset above runs first.
		if(Time.timeScale != 1)
		{
			arrowAssem.SetActive(false);
			fakeStart.SetActive(false);

			SettingText.transform.localPosition = new Vector3(-301, -65, 0);
			SettingText.transform.localScale = new Vector3(0.65f, 0.65f, 0.65f);

			realStart.SetActive(true);

			Vector3 place2 = realStart.transform.localPosition;
			place2.x = -3000;
			realStart.transform.localPosition = place2;
		}
	}

	public void StartGame()
	{
		SettingText.SetActive(false);

		realStart.SetActive(false);

		Vector3 place3 = fakeLoading.transform.localPosition;
		place3.x = 0;
		fakeLoading.transform.localPosition = place3;

		// TUTOGRAPHISM counts how many times the tutorial has been started.
		PlayerPrefs.SetInt("TUTOGRAPHISM", PlayerPrefs.GetInt("TUTOGRAPHISM") + 1);

		Application.LoadLevel("Scene1");
	}

	public IEnumerator Main ()
	{
		yield return new WaitForSeconds(5);

		SettingIcone.SetActive(false);

		yield return new WaitForSeconds(1);

	 	SettingText.SetActive(true);

		pause.SetActive(true);

		dePause.SetActive(true);
	}
}
