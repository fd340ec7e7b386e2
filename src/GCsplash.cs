using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GCsplash : MonoBehaviour {
	bool m_bSplashIsDone = false;
	/// <summary>
	/// Game id handed to the SDK Initialize call.
	/// </summary>
	static string m_GID = "253";
	int m_minus = 2;
	int m_alpha = 254;
	public bool SplashIsDone{
		get{
			return m_bSplashIsDone;
		}
	}
	void Start () {
		StartCoroutine(StartDelay());

	}

	IEnumerator StartDelay(){
		// Holds the splash for half a second before the SDK starts.
		yield return new WaitForSeconds(0.5f);
		m_bSplashIsDone = true;
		JaldeTro.Unity.MonoSingleton<JaldeTro.Unity.JaldeTroAndroid>.instance.Initialize(
			m_GID, JaldeTro.Unity.JaldeTroAndroid.Orientation.Portrait,
			(JaldeTro.Unity.InitializeDataAndroid callbackData) => {
				if (callbackData.status == JaldeTro.Unity.JaldeTroAndroid.Status.Ok) {
					if(JaldeTro.Unity.MonoSingleton<JaldeTro.Unity.JaldeTroAndroid>.instance.supportAccountSystem){
						JaldeTro.Unity.MonoSingleton<JaldeTro.Unity.JaldeTroAndroid>.instance.ChangeUser((JaldeTro.Unity.CallbackDataAndroid loginCallbackData) => {
							// Any account change marks the payment login as false.
							PaymentManager.Instance.PaymentService.SetLoginStatus(false);
						});
					}
					// Success and failure both load "Start", so a failed SDK init does not stop
					// the game.
					Application.LoadLevel("Start");
				}else{
					Application.LoadLevel("Start");
				}
			}
		);
	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
