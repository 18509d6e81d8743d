/*
 * On a collision with an object tagged Player, either adds the saved "magnet" value to the running
 * magnet timer or builds a new magnet object under PlayerSetup.
 */
using UnityEngine;

public class MagnetControllerOnBonus : MonoBehaviour

{




	void Start ()
	{
		
	}


    void Update()
    {

    }
	void OnCollisionEnter (Collision coll)
	{
		
		if (coll.gameObject.tag == "Player") {

			if (MagnetController.isMagnet)
			{
				MagnetController.magmetTimer += PlayerPrefs.GetInt("magnet");
			}
			else
			{
				AddMagnet();
			}
		
			
		}


	
		
	}

	void AddMagnet(){
		GameObject playerSetup = GameObject.Find ("PlayerSetup");

		GameObject _magnetObj = new GameObject ();
		_magnetObj.tag = "Magnet";
		_magnetObj.name = "Magnet";
		Rigidbody _rigidBody = _magnetObj.AddComponent<Rigidbody> ();
		_rigidBody.useGravity = false; 
		SphereCollider _sp = _magnetObj.AddComponent<SphereCollider> (); 
		_sp.radius = 100;
		_sp.isTrigger = true;
		_magnetObj.AddComponent<MagnetController>(); 

		_magnetObj.transform.position = playerSetup.transform.position;
       
		// Parenting after placing it at PlayerSetup's position keeps the trigger sphere following
		// the player.
		_magnetObj.transform.parent = playerSetup.transform; 
		// Setting the static flag makes later pickups extend the timer instead of creating another
		// magnet.
		MagnetController.isMagnet = true;

	}

}
