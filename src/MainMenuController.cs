/*
 * Runs the main menu. It reads the saved language and sound choices from PlayerPrefs, shows the
 * English or Russian object with the matching button sprite, and starts background music. It also
 * wires the play, sound and language buttons, and each handler saves its choice at once so the
 * next Start sees it. Update keeps the music going by picking a new clip whenever the source stops
 * while sound is on.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;


public class MainMenuController : MonoBehaviour
{
	
	public bool english;
	public GameObject goEN; 
	public GameObject goRU; 
	public GameObject goButtonPlay; 
	public Sprite spriteIsEn; 
	public Sprite spriteIsRu; 
	public List<AudioClip> list__font_music = new List<AudioClip>(); 
	private GameObject buttonLanguage ; 
	private int isSound = 1; 
	private bool isAudioPlayNow; 
	public GoogleAnalyticsV3 componentAnalitycs; 
	
	void Awake()
	{
		// The fade component is set to fade in here; the play handler flips both flags before
		// asking it to load the next scene.
		gameObject.GetComponent<AutoFadeAlternative>().FromStart = true; 
		gameObject.GetComponent<AutoFadeAlternative>().ToEnd = false; 
	}
		
	void Start ()
	{
		goButtonPlay = GameObject.Find("ButtonPlay"); 
		buttonLanguage = GameObject .Find("ButtonLanguage"); 
		
		
		// A missing key reads as 0, so English is the default; the language button stores 0 for
		// English and 1 for Russian.
		if (PlayerPrefs.GetInt("english") == 0)
		{
			english = true; 
		}
		else
		{
			english = false; 
		}
		
		if (english)
		{
			goEN .SetActive(true); 
			goRU .SetActive(false); 
			buttonLanguage.GetComponent<Image>().sprite = spriteIsEn; 
		}
		else
		{
			goEN .SetActive(false); 
			goRU .SetActive(true); 
			buttonLanguage.GetComponent<Image>().sprite = spriteIsRu; 
		}
		
		if (PlayerPrefs.GetInt("isSound") == 1)
		{
			isSound = 1; 
			// Range(0,2) with ints returns 0 or 1, so only the first two clips are ever chosen and
			// the list needs at least two.
			GetComponent<AudioSource>().clip = list__font_music[UnityEngine.Random.Range(0,2)];
			GetComponent<AudioSource>().Play(); 
			isAudioPlayNow = true; 
		}
		else
			isSound = 0; 
		
		
		
		goButtonPlay.GetComponent<Button>().onClick.AddListener(delegate()
		 {
			gameObject.GetComponent<AutoFadeAlternative>().FromStart = false; 
			gameObject.GetComponent<AutoFadeAlternative>().ToEnd = true; 
			// A needTutorial value of 0 goes straight to "Game"; any other value goes to
			// "LevelsMenu".
			if (PlayerPrefs.GetInt("needTutorial") == 0)
			{
				GetComponent<AutoFadeAlternative>().Generate_Alternative("Game");
			}
			else 
			{
				
				GetComponent<AutoFadeAlternative>().Generate_Alternative("LevelsMenu");
			}
			goButtonPlay.SetActive(false);
		 }); 
		
		
		GameObject.Find ("ButtonSound").GetComponent<Button>().onClick.AddListener(delegate()
		{	
			Debug.Log(isSound); 
			if (isSound == 1)
			{
				isSound = 0; 
				GetComponent<AudioSource>().Stop(); 
				PlayerPrefs.SetInt("isSound",isSound);
				PlayerPrefs.Save();
			}
			else 
			{
				// Turning sound back on starts nothing here; Update sees isSound 1 with the source
				// stopped and starts a new clip on the next frame.
				isSound = 1; 
				PlayerPrefs.SetInt("isSound",isSound);
				PlayerPrefs.Save();
			}
		}); 
		
		buttonLanguage.GetComponent<Button>().onClick.AddListener(delegate()
		{	
			
			if (english)
			{
				goEN.SetActive(false); 
				goRU.SetActive(true); 
				buttonLanguage.GetComponent<Image>().sprite = spriteIsRu; 
				english = false; 
				PlayerPrefs.SetInt("english",1);
				PlayerPrefs.Save();
			}
			else 
			{
				goEN.SetActive(true); 
				goRU.SetActive(false); 
				buttonLanguage.GetComponent<Image>().sprite = spriteIsEn; 
				
				english = true; 
				PlayerPrefs.SetInt("english",0);
				PlayerPrefs.Save();
			}
		}); 
		componentAnalitycs.StartSession();
		componentAnalitycs.LogScreen("Menu");
	}
	
	void Update()
	{
		if (isSound == 1)
		{
			if (!isAudioPlayNow )
			{
				GetComponent<AudioSource>().clip = list__font_music[UnityEngine.Random.Range(0,2)];
				GetComponent<AudioSource>().Play(); 
				isAudioPlayNow = true;
			}
		}
		// This runs after the start check, so when a clip ends the flag clears this frame and a
		// fresh clip is picked on the next.
		if (GetComponent<AudioSource>().isPlaying == false )
		{
			isAudioPlayNow = false; 
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))  
		{
			Application.Quit(); 
		}
	}
	
	void OnGUI()
	{
		// Rects scale with the screen, and the widths use Screen.height so each button keeps its
		// shape; with GUIStyle.none and an empty label nothing visible is drawn.
		if (GUI.Button(new Rect(Screen.width*0.38f,Screen.height*0.33f, Screen.height*0.41f, Screen.height*0.18f),string.Empty ,GUIStyle.none ))
		{
			
		}
		if (GUI.Button(new Rect(Screen.width*0.08f,Screen.height*0.67f, Screen.height*0.16f, Screen.height*0.16f),string.Empty ,GUIStyle.none ))
		{
			
		}
		if (GUI.Button(new Rect(Screen.width*0.77f,Screen.height*0.64f, Screen.height*0.25f, Screen.height*0.2f),string.Empty ,GUIStyle.none ))
		{
			Debug.Log(english); 
		}
	}

	void OnApplicationQuit()
	{
		componentAnalitycs.StopSession();	
	}
}
