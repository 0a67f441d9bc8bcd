using System;
using UnityEngine;

[System.Serializable]
public class CarCamAround : MonoBehaviour
{
	public Transform target;
	float distance;
	float heightDamping;
	float rotationDamping;

	Vector3 lastPos;
	Vector3 currentVelocity;
	float wantedRotationAngle;

	public float rot;

	public CarCamAround()
	{
		distance = 5.0f;
		heightDamping = 2.0f;
		rotationDamping = 3.0f;
		lastPos = Vector3.zero;
		currentVelocity = Vector3.zero;
	}

	// Update is called once per frame
	public virtual void LateUpdate()
	{
		if(!target)
			return;

		Vector3 velocity = (target.position - lastPos) / Time.deltaTime;
		velocity.y = 0;
		lastPos = target.position;

		rot += Time.deltaTime;

		// Orbit angle starts at -45 degrees and falls 30 degrees per second of accumulated rot, so
		// after 2 seconds it is -105.
		wantedRotationAngle = -45 - rot * 30;

		float wantedHeight = 1.25f;

		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		currentRotationAngle = wantedRotationAngle;
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		Vector3 pos1 = target.position;
		// Rotating forward by the orbit angle puts the camera distance metres from the target on
		// the x-z plane.
		pos1 -= currentRotation * Vector3.forward * distance;

		// Set the height of the camera
		pos1.y = currentHeight;

		// Always look at the target
		transform.position = Vector3.Lerp(transform.position, pos1, Time.deltaTime * 10);
		Vector3 targetPost = target.position;
		targetPost.y = 0;
		// Looking at the target's ground point, not its centre, tilts the camera slightly
		// downward.
		transform.LookAt(targetPost);
	}
}
