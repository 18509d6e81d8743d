/*
 * Spins the object every frame by axisSpeed degrees per second around its axes.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour {
	public Vector3 axisSpeed;

	void Update () {
		transform.Rotate(axisSpeed*Time.deltaTime);
	}
}
