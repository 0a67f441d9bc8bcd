using UnityEngine;

/// <summary>
/// Marks the race's music object (tag music); the tracks themselves are played by showCamera and
/// timer.
/// </summary>
[System.Serializable]
public class music : MonoBehaviour
{
}
