using UnityEngine;

public class HealthController : MonoBehaviour
{
	// Not reset in Start: MainGameController.Start may already have added to it.
	public int health = 3;
	public GUIStyle guiStyleText;

	void Start()
	{
		guiStyleText.fontSize = (int)(Screen.height * 0.07f);
	}

	public void AddHealth(int count)
	{
		health = Mathf.Max(health + count, 0);
		if (health == 0 && !MainGameController.gameOver)
		{
			GameObject.Find("GameController").GetComponent<MainGameController>().ControlLooseGame("looseKilled");
		}
	}

	void OnGUI()
	{
		GUI.Label(new Rect(Screen.width * 0.9f, Screen.height * 0.13f, 100, 30), health.ToString(), guiStyleText);
	}
}
