/*
 * Holds two components. FpsCounter counts frames over windows of about one real second and shows
 * the result, with F2 toggling the label. Tutorial runs a guided walk only while the saved
 * needTutorial flag is 0. Its Start saves the flag as 1, finds seven scene points and starts the
 * Process coroutine. Process then sets targetPosition stage by stage, and Update moves the player
 * toward that target while isMove is true. At each stop, OnGUI shows an info texture as a button
 * whose press calls Go to resume. After the last point, OnGUI shows a win screen with level
 * buttons.
 */
using UnityEngine;
using System.Collections;

public class FpsCounter : MonoBehaviour
{
	int frame = 0;
	double frameStartTime;
	float fps;

	bool bShow;

	void Start()
	{
		frameStartTime = Time.realtimeSinceStartup;
		bShow = true;
	}
	
	void Update()
	{
		frame++;

		// Once more than one real second has passed, that window's frame count becomes fps.
		// realtimeSinceStartup ignores timeScale, so pausing the game does not stall the count.
		if (Time.realtimeSinceStartup - frameStartTime > 1) {
			fps = frame;
			frame = 0;
			frameStartTime = Time.realtimeSinceStartup;
		}
	
		if (Input.GetKeyDown (KeyCode.F2)) {
			if(bShow){
				bShow=false;
			}else{
				bShow=true;
			}
		}
	}
	
	void OnGUI()
	{										
		
		if (bShow) {
			// fps always holds a whole frame count, so the two decimals are always zero.
			GUI.Label(new Rect(0, 0, 200, 20),"FPS : "+fps.ToString("f2"));
		}
	}
}


public class Tutorial : MonoBehaviour
{
	bool isMove = true;

	public Animation animChild;

	GameObject goPlayerPerson;

	Transform targetPosition;
	Transform point1, point2, point3, point4, point5, point6, point7;

	Animation anim;

	bool isShowInfo;
	bool isFinish;

	Vector3 tar;
	Vector3 tarPrev;
	Texture texture;

	public Texture info1, info2, info3, info4, info5;
	public Texture textureWin;

	void Awake ()
	{
		// A stored 1 means the tutorial was already started or finished, so the object is
		// deactivated and Start, Update and OnGUI do not run.
		if (PlayerPrefs.GetInt ("needTutorial") == 1) 
		{
			gameObject.SetActive (false);
		}
	}

	void Start ()
	{
		if(PlayerPrefs.GetInt("needTutorial") == 0)
		{
			// The flag is saved before the walk begins, so leaving partway through still counts as
			// seen.
			PlayerPrefs.SetInt("needTutorial",1);
			PlayerPrefs.Save();
			goPlayerPerson = GameObject.Find ("PlayerPerson");
			
			point1 = GameObject.Find ("Point1").transform;
			point2 = GameObject.Find ("Point2").transform;
			point3 = GameObject.Find ("Point3").transform;
			point4 = GameObject.Find ("Point4").transform;
			point5 = GameObject.Find ("Point5").transform;
			point6 = GameObject.Find ("Point6").transform;
			point7 = GameObject.Find ("Point7").transform;

			// The coroutine runs up to its first wait here and disables player control at once.
			// targetPosition is set just after, before the first Update, which moves the player
			// because isMove starts true.
			StartCoroutine (Process ());	

			targetPosition = point1;

			GameObject.Find("AdmobMIRETRAObject").GetComponent<AdmobMIRETRA>().hideBanner();

			GameObject.Find("Timer").SetActive(false);
		}
	}

	void Update ()
	{
		if (isMove) {
			// Moves at 5 units per second toward the target's x and z, keeping the player's own
			// height.
			goPlayerPerson.transform.position = Vector3.MoveTowards (goPlayerPerson.transform.position, new Vector3 (targetPosition.position.x, goPlayerPerson.transform.position.y, targetPosition.position.z), Time.deltaTime * 5);

			goPlayerPerson.transform.LookAt (targetPosition.position);

			tar = goPlayerPerson.transform.eulerAngles;

			// Pitch is cleared so the player does not tilt toward targets at another height. A yaw
			// of exactly 0 is replaced by the previous frame's angles.
			tar.x = 0;

			if (tar.y == 0) 
			{
				goPlayerPerson.transform.eulerAngles = tarPrev;
			} else 
			{
				goPlayerPerson.transform.eulerAngles = tar;
			}
			tarPrev = tar;
		} else 
		{
			// anim is only assigned after Process waits 0.1 s, so it can still be null here.
			// Idle starts again only once it has ended.
			if(anim && !anim.isPlaying)
			anim.PlayQueued ("Idle", QueueMode.PlayNow);
		}
	}

	/// <summary>
	/// Each stage sets a target and polls once a second until the player is within 1 to 3 units of
	/// it. It then shows the next info texture and calls Stop, so the player waits until the button
	/// calls Go.
	/// </summary>
	IEnumerator Process ()
	{
		GameObject.Find ("PlayerSetup").GetComponent<Controller3DExample> ().enabled = false;
		
		yield return new WaitForSeconds (0.1f);
		
		GameObject.Find ("CNControlCamera").SetActive (false);
		GameObject.Find ("GameController").GetComponent<MainGameController> ().enabled = false;

		anim = goPlayerPerson.transform.GetComponentInChildren<Animation> ();

		texture = info1;
		// info1 is shown before any movement. Reaching Point1 goes straight on to Point2 without a
		// stop.
		Stop ();

		do 
		{
			yield return new WaitForSeconds (1);
		} while (Vector3.Distance(point1.position, goPlayerPerson.transform.position) > 1);

		targetPosition = point2;

		do 
		{
			yield return new WaitForSeconds (1);
		} while (Vector3.Distance(point2.position, goPlayerPerson.transform.position) > 2);
		texture = info2;		
		Stop ();

		targetPosition = point3;

		do 
		{
			yield return new WaitForSeconds (1);
		} while (Vector3.Distance(point3.position, goPlayerPerson.transform.position) > 2);
		texture = info3;		
		Stop ();

		targetPosition = point4;
		do 
		{
			yield return new WaitForSeconds (1);
		} while (Vector3.Distance(point4.position, goPlayerPerson.transform.position) > 3);
		texture = info4;		
		Stop ();

		targetPosition = point5;
		do 
		{
			yield return new WaitForSeconds (1);
		} while (Vector3.Distance(point5.position, goPlayerPerson.transform.position) > 3);
		texture = info5;		
		Stop ();

		targetPosition = point6;
		do 
		{
			yield return new WaitForSeconds (1);
		} while (Vector3.Distance(point6.position, goPlayerPerson.transform.position) > 1);
		texture = info5;		
		Stop ();

		targetPosition = point7;
		do 
		{
			yield return new WaitForSeconds (1);
		} while (Vector3.Distance(point7.position, goPlayerPerson.transform.position) > 1);
		// This stop keeps the old texture, but isFinish hides the info button and brings up the
		// win screen instead.
		Stop ();

		isFinish = true;
		PlayerPrefs.SetInt("needTutorial",1);
		PlayerPrefs.Save();
	}

	void Go ()
	{
		isMove = true;
		isShowInfo = false;
		// anim is set in Process before the first Stop. Go is reached only from the info button,
		// which appears after a Stop.
		anim.PlayQueued ("Gallop", QueueMode.PlayNow);
		animChild.PlayQueued ("Gallop", QueueMode.PlayNow);
	}

	void Stop ()
	{
		isMove = false;
		isShowInfo = true;
		anim.PlayQueued ("Idle", QueueMode.PlayNow);
		animChild.PlayQueued ("Idle", QueueMode.PlayNow);
	}

	void OnGUI ()
	{
		if (isShowInfo && !isFinish) 
		{
			// The button starts at 10% of the screen and is a full screen wide, so a tap almost
			// anywhere resumes movement.
			if(GUI.Button(new Rect (Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 1f, Screen.height * 0.9f), texture, GUIStyle.none))
			{
				Go();
			}
		}
		
		if (isFinish) 
		{
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, 0, Screen.width * 0.6f, Screen.height), textureWin);
			
			// Three invisible buttons lie over the win image and are sized by screen height. Top
			// and bottom open LevelsMenu.
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.37f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				Application.LoadLevel("LevelsMenu");
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.52f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				// Resetting the flag to 0 before reloading lets Awake and Start run the tutorial
				// again.
				PlayerPrefs.SetInt("needTutorial",0);
				PlayerPrefs.Save();
				Application.LoadLevel(Application.loadedLevel);
			}
			
			if (GUI.Button (new Rect (Screen.width * 0.39f, Screen.height * 0.66f, Screen.height * 0.37f, Screen.height * 0.12f), string.Empty, GUIStyle.none))
			{
				Application.LoadLevel("LevelsMenu");
			}
		}
	}
}
