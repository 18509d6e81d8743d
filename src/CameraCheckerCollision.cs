using UnityEngine;

public class CameraCheckerCollision : MonoBehaviour
{
	public float distanceDefault;
	public float height;
	public float rotationDamping;
	private Transform target;

	void Start()
	{
		target = GameObject.Find("PlayerSetup").transform;
	}

	void LateUpdate()
	{
		float angle = Mathf.LerpAngle(transform.eulerAngles.y, target.eulerAngles.y, rotationDamping * Time.deltaTime);

		Vector3 position = target.position - Quaternion.Euler(0, angle, 0) * Vector3.forward * distanceDefault;
		position.y = target.position.y + height;
		transform.position = position;

		transform.LookAt(target);
	}
}
