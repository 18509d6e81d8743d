/*
 * Handles the player touching bonus pickups. Each kind is told apart by the "(Clone)" name Unity
 * gives an instantiated prefab. The handler raises the matching static counter on
 * MainGameController, plays a sound when sound is on, and destroys the pickup. On the last level,
 * the on-terrain counts for gold coins, stars and clocks are lowered as each one is taken.
 */
using UnityEngine;

public class PlayerBonusWorker : MonoBehaviour
{

	public AudioClip auGold; 
	public AudioClip auSilver; 
	public AudioClip auStar;
	public AudioClip auClock;
	private int timeUpgradeValue; 

	void Start () 
	{
		// This is read once; a missing "time" key gives 0, so clocks then add no time.
		timeUpgradeValue = PlayerPrefs.GetInt("time");
	}
	
	void OnCollisionEnter(Collision coll)
	{
		if(coll.gameObject.tag == "Bonus")
		{
			if (coll.gameObject.name == "GoldCoin(Clone)")
			{
				MainGameController.countGoldCoins ++; 
				
				if(MainGameController.isLastLevel)
				{
						MainGameController.lastlevelOnTerrainGoldCoins --; 
				}
				if (MainGameController.isSound == 1)
				{
					
					GetComponent<AudioSource>().clip = auGold; 
					GetComponent<AudioSource>().Play(); 
				}
				
			}
			else if (coll.gameObject.name == "GoldStar(Clone)")
			{
				MainGameController.countStars ++;
				
				if(MainGameController.isLastLevel)
				{
					MainGameController.lastlevelOnTerrainStars --; 
				}
				if (MainGameController.isSound == 1)
				{   
				
					GetComponent<AudioSource>().clip = auStar; 
					GetComponent<AudioSource>().Play(); 
				}
			}
			else if (coll.gameObject.name == "SilverCoin(Clone)")
			{
				MainGameController.countSilverCoins ++; 
				
				// Silver coins lower the dropped count on every level, and they are the only
				// pickup saved to PlayerPrefs straight away.
				MainGameController.coinsAlreadyDropped --; 
				
				PlayerPrefs.SetInt("countSilverCoins", MainGameController.countSilverCoins);
				PlayerPrefs.Save();
				
				if (MainGameController.isSound == 1)
				{
					
					GetComponent<AudioSource>().clip = auSilver; 
					GetComponent<AudioSource>().Play(); 
				}
				
			}
			else if (coll.gameObject.name == "Clock(Clone)")
			{
				Timer.time += timeUpgradeValue; 
			
				if (MainGameController.isLastLevel)
				{
					MainGameController.lastlevelOnTerrainClock --; 
				}
				
				if (MainGameController.isSound == 1)
				{
					GetComponent<AudioSource>().clip = auClock; 
					GetComponent<AudioSource>().Play(); 
				}
			}
			
			else if (coll.gameObject.name == "Heart(Clone)")
			{
				Debug.Log ("Message"); 
				// Hearts play no sound and add one point of health through the HealthController on
				// the object named "PlayerSetup".
				GameObject.Find("PlayerSetup").GetComponent<HealthController>().AddHealth(1);
				
			}
			
			// This runs for every "Bonus" object, including ones whose name matches no branch.
			Destroy(coll.gameObject);
		}
	}
}
