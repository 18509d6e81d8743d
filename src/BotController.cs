using UnityEngine;

public class BotController : MonoBehaviour
{
	public bool isPlayerInTeddyHomeCollider;
	public float speed = 4f;
	private Vector3 startPosition;
	private GameObject goPlayer;

	void Start()
	{
		startPosition = transform.position;
		goPlayer = GameObject.Find("PlayerSetup");
	}

	void Update()
	{
		if (MainGameController.gameOver)
			return;

		Vector3 target = isPlayerInTeddyHomeCollider ? goPlayer.transform.position : startPosition;
		transform.position = Vector3.MoveTowards(transform.position, new Vector3(target.x, transform.position.y, target.z), speed * Time.deltaTime);
	}

	void OnCollisionEnter(Collision coll)
	{
		if (coll.gameObject.tag == "Player")
		{
			coll.gameObject.GetComponent<HealthController>().AddHealth(-1);
		}
	}
}
