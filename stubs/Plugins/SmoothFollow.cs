// Working replacement for the camera follow asset's SmoothFollow (not the asset): while start is
// true, the camera stays behind and above its target and looks at it.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public static bool start;

    public Transform target;
    public float distance = 10;
    public float height = 5;

    public void LateUpdate()
    {
        if (!start || !target) return;
        transform.position = target.position - target.forward * distance + Vector3.up * height;
        transform.LookAt(target);
    }
}
