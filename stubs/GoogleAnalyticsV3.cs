// Stand-in for the analytics service (GoogleAnalyticsV3 and its EventHitBuilder): it sends nothing
// and prints what it would send.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void StartSession ()
	{
		Debug.Log ("analytics: session start");
	}

	public void StopSession ()
	{
		Debug.Log ("analytics: session stop");
	}

	public void LogScreen (string title)
	{
		Debug.Log ("analytics: screen " + title);
	}

	public void LogEvent (EventHitBuilder builder)
	{
		Debug.Log ("analytics: event " + builder.category + " / " + builder.action);
	}
}

public class EventHitBuilder
{
	internal string category, action;

	public EventHitBuilder SetEventCategory (string eventCategory)
	{
		category = eventCategory;
		return this;
	}

	public EventHitBuilder SetEventAction (string eventAction)
	{
		action = eventAction;
		return this;
	}
}
