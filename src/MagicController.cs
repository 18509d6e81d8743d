using UnityEngine;
using UnityEngine.UI;

public class MagicController : MonoBehaviour
{
	public float magicLoadTime = 10f;
	public bool isMagicLoaded;
	private float timer;

	void Start()
	{
		GameObject.Find("ButtonMagic").GetComponent<Button>().onClick.AddListener(delegate()
		{
			if (isMagicLoaded)
			{
				foreach (BotController bot in FindObjectsOfType<BotController>())
				{
					bot.isPlayerInTeddyHomeCollider = false;
				}
				isMagicLoaded = false;
				timer = 0;
			}
		});
	}

	void Update()
	{
		timer += Time.deltaTime;
		isMagicLoaded = timer >= magicLoadTime;
	}
}
