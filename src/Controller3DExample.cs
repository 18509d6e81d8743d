using UnityEngine;
using System;

public class Controller3DExample : MonoBehaviour
{
	public GameObject _goPonyMom;
	public static float joysticHorizontal;
	public static float joysticVertical;
	public float speed = 8f;
	public float followDistance = 2f;
	private string currentAnim;

	void Update()
	{
		joysticHorizontal = Input.GetAxis("Horizontal");
		joysticVertical = Input.GetAxis("Vertical");

		if (MainGameController.gameOver)
		{
			// The joystick is hidden while the game is over, so it reads 0.
			joysticHorizontal = joysticVertical = 0;
			return;
		}

		Vector3 direction = new Vector3(joysticHorizontal, 0, joysticVertical);
		transform.position = transform.position + direction * speed * Time.deltaTime;
		if (joysticHorizontal != 0 || joysticVertical != 0)
		{
			transform.rotation = Quaternion.LookRotation(direction);
		}

		PlayAnimation(Math.Abs(joysticHorizontal) + Math.Abs(joysticVertical));
		MoveFollowers();
	}

	void PlayAnimation(float forceParam)
	{
		string anim = "Gallop";
		if (forceParam == 0)
			anim = "Idle";
		else if (forceParam < 0.6f)
			anim = "Trot";

		if (anim != currentAnim)
		{
			currentAnim = anim;
			_goPonyMom.GetComponent<Animation>().PlayQueued(anim, QueueMode.PlayNow);
		}
	}

	void MoveFollowers()
	{
		foreach (GameObject goFollower in GameObject.FindGameObjectsWithTag("Follower"))
		{
			if (goFollower.GetComponent<PonyChildrenMover>().isFolloverNow)
			{
				if (Vector3.Distance(goFollower.transform.position, transform.position) > followDistance)
				{
					goFollower.transform.position = Vector3.MoveTowards(goFollower.transform.position, transform.position, speed * Time.deltaTime);
				}
				goFollower.transform.LookAt(transform);
			}
		}
	}
}
