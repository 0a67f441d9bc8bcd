// Working replacement for the car asset's VehicleControl (not the asset): the inputs accel2,
// steer2, shift2 and brake2 set the speed, and each frame the car turns and moves forward by it.
// In place of the rigidbody's physics, a car above the ground falls onto it, and a kinematic car
// does not move.
using UnityEngine;

public class VehicleControl : MonoBehaviour
{
    public float accel2;  // -1 (brake, then reverse) to 1 (full throttle)
    public float steer2;  // -1 (right) to 1 (left)
    public bool shift2;   // nitro
    public bool brake2;   // hand brake
    public float speed;   // the speedometer shows half of it as km/h

    public float topSpeed = 240;
    public float nitroSpeed = 340;
    public float acceleration = 60;  // speed units per second
    public float turnRate = 60;      // degrees per second at full lock
    float fall;                      // speed of a fall, m/s

    public void Update()
    {
        if (GetComponent<Rigidbody>().isKinematic) return;
        float dt = Time.deltaTime;
        float top = shift2 ? nitroSpeed : topSpeed;
        if (accel2 > 0) speed = Mathf.MoveTowards(speed, top, acceleration * accel2 * (shift2 ? 2 : 1) * dt);
        if (accel2 < 0) speed = Mathf.MoveTowards(speed, -top / 4, acceleration * -accel2 * 2 * dt);
        if (accel2 == 0) speed = Mathf.MoveTowards(speed, 0, acceleration / 2 * dt);
        if (brake2) speed = Mathf.MoveTowards(speed, 0, acceleration * 4 * dt);

        // Steering turns the car only while it moves; speed / 2 km/h is speed / 7.2 m/s.
        transform.Rotate(0, -steer2 * turnRate * dt * Mathf.Clamp01(Mathf.Abs(speed) / 40), 0);
        transform.Translate(Vector3.forward * (speed / 7.2f * dt));

        // The ground is the terrain's layer 8, that regle casts for too.
        RaycastHit hit;
        fall = Physics.Raycast(transform.position, Vector3.down, out hit, float.PositiveInfinity, 1 << 8) && hit.distance > 0
            ? fall + 9.81f * dt : 0;
        if (fall > 0)
            transform.position = new Vector3(transform.position.x, Mathf.Max(hit.point.y, transform.position.y - fall * dt), transform.position.z);
    }
}
