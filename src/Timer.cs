/*
 * Counts a shared static countdown down each frame while enabled and draws its whole seconds near
 * the top right.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
    public static float time;
    bool doCount;

    public GUIStyle guiStyleText;

    void Start()
    {
        guiStyleText.fontSize = (int)(Screen.height * 0.07f);
    }

    void Update()
    {
        // It can dip slightly below zero on the final frame.
        if(doCount == true && time > 0)
            time -= Time.deltaTime;
    }

    public void StartTimer(bool _doCount, float _time)
    {
        doCount = _doCount;
        time = _time;
    }

    public void ChangeTimerState(bool _onOffTimer)
    {
        doCount = _onOffTimer;
    }

    void OnGUI()
    {
        // The cast truncates, so 2.9 seconds shows as 2.
        GUI.Label(new Rect(Screen.width * 0.9f, Screen.height * 0.06f, 100, 30), ((int)time).ToString(), guiStyleText);
    }
}
