/*
 * Turns the object about its vertical axis to face the main camera, and hides its renderer while
 * it is behind the camera.
 */
using UnityEngine;

public class BillboardLaub : MonoBehaviour
{

	Transform mainCamTransform, cachedTransform;

	void Start ()
	{
		mainCamTransform = Camera.main.transform;
		cachedTransform = transform;
	}

	void Update ()
	{
		Vector3 playerLookAt;
		Vector3 onCamSpacePos = mainCamTransform.InverseTransformPoint (cachedTransform.position);
		if (onCamSpacePos.z >= 0) {
			playerLookAt = mainCamTransform.position - cachedTransform.position;
			// Keeping only the height gap puts the look target at the camera's x and z but the
			// object's own height: camera (3,5,4) and object at the origin give (3,0,4).
			playerLookAt.x = playerLookAt.z = 0;

			cachedTransform.LookAt (mainCamTransform.position - playerLookAt);
			GetComponent<Renderer> ().enabled = true;
		} else {
			GetComponent<Renderer> ().enabled = false;
		}
	}
}
