/*
 * Activates one character from list_Players when the scene starts and passes it to the
 * Controller3DExample on the same object as _goPonyMom.
 */
using UnityEngine;
using MarchingBytes;
using System.Collections.Generic;

public class LoaderPlayer : MonoBehaviour
{   
    public List <GameObject> list_Players = new List <GameObject> ();
    

	// Use this for initialization
	void Start ()
	{ 
		// The saved "player" index is used only when PlayerPrefs holds 1 under that character's
		// name; otherwise element 0 is the fallback, so the list must not be empty.
		if (PlayerPrefs.GetInt (list_Players [PlayerPrefs.GetInt ("player")].name) == 1) {
			list_Players [PlayerPrefs.GetInt ("player")].SetActive (true);
			this.gameObject.GetComponent<Controller3DExample> ()._goPonyMom = list_Players [PlayerPrefs.GetInt ("player")];
		} else { 
			list_Players [0].SetActive (true);
			this.gameObject.GetComponent<Controller3DExample> ()._goPonyMom = list_Players [0];
		}
       
      

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
