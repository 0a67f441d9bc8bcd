using UnityEngine;

/// <summary>
/// Tutorial component with no behaviour.
/// </summary>
public class xpBonusTuto : MonoBehaviour
{

    // Use this for initialization
    public void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {

    }

    public void Main()
    {

    }
}
