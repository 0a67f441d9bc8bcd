using UnityEngine;

public class twitter : MonoBehaviour
{

    // Use this for initialization
    public void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {

    }

    /// <summary>
    /// Counts each click in the saved "TWITTER" counter, then opens the social page; a missing key
    /// reads as 0.
    /// </summary>
    public void OnMouseDown()
    {
        PlayerPrefs.SetInt("TWITTER", PlayerPrefs.GetInt("TWITTER") + 1);
        Application.OpenURL("https://twitter.com/GarnoVex");
    }

    public void Main()
    {
    }
}
