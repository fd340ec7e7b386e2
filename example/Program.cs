// Starts the splash scene as the engine would: the device's platform, a GameObject with GCsplash, then frames
// until level "Start" is loaded, and prints what came back.
using System;
using JaldeTro.Unity;
using UnityEngine;

class Program
{
	static void Main()
	{
		Application.platform = RuntimePlatform.Android;
		string initStatus = "no reply";
		JaldeTroAndroid.instance.OnSDKInitialized += data => initStatus = data.status.ToString();
		new GameObject("GCsplash").AddComponent<GCsplash>();

		int frames = 0;
		while (Application.loadedLevelName != "Start" && frames < 50)
		{
			Application.RunFrame(0.1f);
			frames++;
		}
		Console.WriteLine("Level loaded: {0} after {1} frames of 0.1s", Application.loadedLevelName, frames);
		Console.WriteLine("SDK init status: {0}", initStatus);
		Console.WriteLine("supportAccountSystem: {0}", JaldeTroAndroid.instance.supportAccountSystem);
		Console.WriteLine("paymentTypeSupported: {0}", JaldeTroAndroid.instance.paymentTypeSupported);
	}
}
