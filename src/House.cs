using UnityEngine;

public class House : MonoBehaviour
{
	public static int countCollectedPonies;

	void Start()
	{
		countCollectedPonies = 0;
	}

	void OnTriggerEnter(Collider coll)
	{
		if (coll.gameObject.tag == "Follower")
		{
			PonyChildrenMover pony = coll.gameObject.GetComponent<PonyChildrenMover>();
			if (pony.isFolloverNow)
			{
				pony.isFollowerHome = true;
				pony.isFolloverNow = false;
				countCollectedPonies++;

				if (MainGameController.isLastLevel)
				{
					MainGameController.lastlevelOnTerrainPonies--;
				}
			}
		}
	}
}
