/*
 * Animates a pony that starts following the player on first contact. While it follows, the summed
 * joystick deflection from Controller3DExample picks a movement clip, and at rest a random idle
 * starts whenever nothing is playing. When it is not following, it only plays random idles. Both
 * paths share statePlayAnim and isStopBeforeIdle, so each clip starts once per state change rather
 * than every frame.
 */
using UnityEngine;
using System;

public class PonyChildrenMover : MonoBehaviour 
{
	
	public bool isFolloverNow; 
	public bool isFollowerHome; 
	public AudioClip auPony; 
	private bool isSoundPyaied; 
	private int statePlayAnim; // 1 - marking  
							   // 2 - trot
							   // 3 - tarsus 
							   // 4 - gallop 
	private bool isStopBeforeIdle; 

	void Start () 
	{
		// Movement clips loop so they keep running until a state change replaces them.
		gameObject.GetComponent<Animation>()["Gallop"].wrapMode = WrapMode.Loop;  
		gameObject.GetComponent<Animation>()["Tarsus"].wrapMode = WrapMode.Loop;  
		gameObject.GetComponent<Animation>()["Trot"].wrapMode = WrapMode.Loop;  
		
	}
	

	void Update () 
	{
		if(isFolloverNow)
		{
			PonyMove(); 
		}
		else 
		{
			PonyMoveNoFollower(); 
		}
		
	}
		
	void OnCollisionEnter(Collision coll)
	{
		// Ponies marked as home ignore the player, and isSoundPyaied limits the contact sound to
		// once per pony.
		if(coll.gameObject.tag == "Player" && !isFollowerHome)
		{
			isFolloverNow = true;  
			if (MainGameController.isSound ==  1 && isSoundPyaied == false ) 
			{
				isSoundPyaied = true; 
				GetComponent<AudioSource>().clip = auPony; 
				GetComponent<AudioSource>().Play();  
			}
		}
	}
	
	void PonyMove()
	{
		// Abs keeps the sum non-negative; for example, inputs of 0.5 and -0.3 give 0.8, which
		// falls in the Tarsus band from 0.6 to under 0.9.
		float forceParam = Math.Abs(Controller3DExample.joysticHorizontal ) + Math.Abs(Controller3DExample.joysticVertical);  
		if (forceParam == 0) //marking 
		{
			if (statePlayAnim != 1)
			{
				statePlayAnim = 1; 
			}
		}
		else if (forceParam > 0 && forceParam < 0.6f) //Trot
		{
			if (statePlayAnim != 2)
			{
				isStopBeforeIdle = false; 
				statePlayAnim = 2; 
				GetComponent<Animation>().PlayQueued("Trot", QueueMode.PlayNow); 
			}
		}
		else if (forceParam >= 0.6f && forceParam < 0.9f ) //Tarsus 
		{
			if (statePlayAnim != 3)
			{
				isStopBeforeIdle = false; 
				statePlayAnim = 3; 
				GetComponent<Animation>().PlayQueued("Tarsus", QueueMode.PlayNow); 
			}
		}
		else if (forceParam >= 0.9f && statePlayAnim != 4 ) //Gallop
		{
			isStopBeforeIdle = false; 
			statePlayAnim = 4; 
			GetComponent<Animation>().PlayQueued("Gallop", QueueMode.PlayNow); 
		}
		
		if (statePlayAnim == 1)
		{
			// The movement loop is stopped only once on entering rest; any movement state clears
			// the flag so the next rest stops it again.
			if (isStopBeforeIdle == false)
			{
				isStopBeforeIdle = true; 
				GetComponent<Animation>().Stop(); 
			}
			// Range(0,6) with ints returns 0 to 5, one value per idle choice; the eating choice
			// queues three clips that play in turn before the next pick.
			if (GetComponent<Animation>().isPlaying == false)
			{
				int idleRandom = UnityEngine.Random.Range(0, 6); //UnityEngine.Random <= very important in other there is a play error 
				if (idleRandom == 0)
				{
					GetComponent<Animation>().PlayQueued("Start Eating", QueueMode.PlayNow);
					GetComponent<Animation>().PlayQueued("Eating"); 
					GetComponent<Animation>().PlayQueued("End Eating"); 
				}
				else if (idleRandom == 1)
				{
					GetComponent<Animation>().PlayQueued("Attack", QueueMode.PlayNow);
				}
				else if (idleRandom == 2)
				{
					GetComponent<Animation>().PlayQueued("Attack02", QueueMode.PlayNow);
				}
				else if (idleRandom == 3)
				{
					GetComponent<Animation>().PlayQueued("Idle", QueueMode.PlayNow);
				}
				else if (idleRandom == 4)
				{
					GetComponent<Animation>().PlayQueued("Rearing up (Attack01)", QueueMode.PlayNow);
				}
				else if (idleRandom == 5)
				{
					GetComponent<Animation>().PlayQueued("Simple Idle", QueueMode.PlayNow);
				}
			}
		}
	}
	
	void PonyMoveNoFollower()
	{
			// isStopBeforeIdle starts false, so the first call stops whatever is playing before
			// the idles begin.
			if (isStopBeforeIdle == false)
			{
				isStopBeforeIdle = true; 
				GetComponent<Animation>().Stop(); 
			}
			if (GetComponent<Animation>().isPlaying == false)
			{
				int idleRandom = UnityEngine.Random.Range(0, 6); 
				if (idleRandom == 0)
				{
					GetComponent<Animation>().PlayQueued("Start Eating", QueueMode.PlayNow);
					GetComponent<Animation>().PlayQueued("Eating"); 
					GetComponent<Animation>().PlayQueued("End Eating"); 
				}
				else if (idleRandom == 1)
				{
					GetComponent<Animation>().PlayQueued("Attack", QueueMode.PlayNow);
				}
				else if (idleRandom == 2)
				{
					GetComponent<Animation>().PlayQueued("Attack02", QueueMode.PlayNow);
				}
				else if (idleRandom == 3)
				{
					GetComponent<Animation>().PlayQueued("Idle", QueueMode.PlayNow);
				}
				else if (idleRandom == 4)
				{
					GetComponent<Animation>().PlayQueued("Rearing up (Attack01)", QueueMode.PlayNow);
				}
				else if (idleRandom == 5)
				{
					GetComponent<Animation>().PlayQueued("Simple Idle", QueueMode.PlayNow);
				}
			}
	}

}
