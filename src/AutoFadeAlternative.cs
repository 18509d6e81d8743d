using UnityEngine;
using System.Collections;

public class AutoFadeAlternative : MonoBehaviour
{
	public Texture fadeTexture;
	public float fadeTime = 1f;
	public bool FromStart;
	public bool ToEnd;
	private float alpha; // 1 - black

	void Start()
	{
		if (FromStart)
		{
			alpha = 1;
		}
	}

	void Update()
	{
		if (FromStart && alpha > 0)
		{
			alpha -= Time.deltaTime / fadeTime;
		}
	}

	public void Generate_Alternative(string scene)
	{
		StartCoroutine(FadeAndLoad(scene));
	}

	IEnumerator FadeAndLoad(string scene)
	{
		if (ToEnd)
		{
			while (alpha < 1)
			{
				alpha += Time.deltaTime / fadeTime;
				yield return null;
			}
		}
		Application.LoadLevel(scene);
	}

	void OnGUI()
	{
		if (alpha > 0)
		{
			Color before = GUI.color;
			GUI.color = new Color(before.r, before.g, before.b, alpha);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
			GUI.color = before;
		}
	}
}
