using UnityEngine;
using System.Collections.Generic;

public class MagnetController : MonoBehaviour
{
	public static bool isMagnet;
	public static float magmetTimer;
	public float speed = 15f;
	private List<GameObject> list_bonuses = new List<GameObject>();

	void Awake()
	{
		magmetTimer = PlayerPrefs.GetInt("magnet");
	}

	void OnTriggerEnter(Collider coll)
	{
		if (coll.gameObject.tag == "Bonus")
		{
			list_bonuses.Add(coll.gameObject);
		}
	}

	void Update()
	{
		if (MainGameController.gameOver)
			return;

		magmetTimer -= Time.deltaTime;

		// Bonuses the player has picked up are destroyed and test false.
		foreach (GameObject goBonus in list_bonuses)
		{
			if (goBonus)
			{
				goBonus.transform.position = Vector3.MoveTowards(goBonus.transform.position, transform.parent.position, speed * Time.deltaTime);
			}
		}

		if (magmetTimer <= 0)
		{
			Destroy(gameObject);
		}
	}

	void OnDestroy()
	{
		isMagnet = false;
	}
}
