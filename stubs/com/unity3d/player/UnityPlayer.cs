// Stand-in for Unity's Java-side player (com.unity3d.player.UnityPlayer): UnitySendMessage hands a message from
// Java to the named GameObject's method, as Unity does.
using UnityEngine;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static void UnitySendMessage(string gameObjectName, string methodName, string message)
		{
			GameObject target = GameObject.Find(gameObjectName);
			if (target != null)
				target.SendMessage(methodName, message);
		}
	}
}
