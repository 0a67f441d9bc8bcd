/*
 * Shows a panel asking the player to vote on every fifteenth load, until the player has used it
 * twice. Awake counts loads in the VOTE preference and adds the panel to voteArray only while
 * VOTEFORUS is below 2. Start hides the panel and shows one entry of voteArray when the count is a
 * multiple of 15.
 */
using UnityEngine;

public class vote : MonoBehaviour
{
    public GameObject voteForUs;
    public GameObject[] voteArray;
    public int nombreArray;

    public vote()
    {
    }

    public void Awake()
    {
        voteArray = new GameObject[3];

        PlayerPrefs.SetInt("VOTE", PlayerPrefs.GetInt("VOTE") + 1);

        if (PlayerPrefs.GetInt("VOTEFORUS") < 2)
        {
            voteArray[nombreArray] = voteForUs;
            nombreArray++;
        }
    }

    public void Start()
    {
        //Desactive tous les votes
        voteForUs.SetActive(false);

        //Affiche un vote au hasard
        if ((PlayerPrefs.GetInt("VOTE") % 15 == 0) && nombreArray == 1)
        {
            // nombreArray is 1 here and the int maximum of Random.Range is exclusive, so random is
            // always 0.
            int random = Random.Range(0, nombreArray);
            voteArray[random].SetActive(true);
            Vector3 votePosition = voteArray[random].transform.localPosition;
            votePosition.x = 0;
            voteArray[random].transform.localPosition = votePosition;
            // Plays the default clip of the legacy Animation component.
            voteArray[random].animation.Play();
        }
    }

    // Update is called once per frame
    public void Update()
    {

    }

    public void Cache()
    {
        Vector3 votePosition = voteForUs.transform.localPosition;
        // Pushes the panel off to x 3000, which hides it without deactivating it.
        votePosition.x = 3000;
        voteForUs.transform.localPosition = votePosition;
    }

    public void VoteForUs()
    {
        float random;
        random = Random.value;

        Vector3 votePosition = voteForUs.transform.localPosition;
        votePosition.x = 3000;
        voteForUs.transform.localPosition = votePosition;
        // Each use counts toward the limit of 2 checked in Awake; the store page then opens.
        PlayerPrefs.SetInt("VOTEFORUS", PlayerPrefs.GetInt("VOTEFORUS") + 1);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.GarnoVex.DeathPortal");
    }

    public void Main()
    {
    }
}
