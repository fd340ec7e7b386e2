using System;
using System.Collections.Generic;

/// <summary>
/// Sends simple events, which carry no data, to the listeners added for them.
/// </summary>
public static class EventManager
{
	private static Dictionary<Events, Action> s_listeners = new Dictionary<Events, Action>();

	public static void AddListener(Events simpleEvent, Action listener)
	{
		Action listeners;
		s_listeners.TryGetValue(simpleEvent, out listeners);
		s_listeners[simpleEvent] = listeners + listener;
	}

	public static void SendSimpleEvent(Events simpleEvent)
	{
		Action listeners;
		if (s_listeners.TryGetValue(simpleEvent, out listeners))
		{
			listeners();
		}
	}
}
