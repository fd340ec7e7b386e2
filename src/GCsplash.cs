/*
 * Waits half a second after Start, marks the splash done, then initializes the JaldeTroAndroid SDK
 * with a fixed id in portrait mode; the Start scene loads whatever status comes back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using JaldeTro.Unity;

public class GCsplash : MonoBehaviour {
	bool m_bSplashIsDone = false;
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
		yield return new WaitForSeconds(0.5f);
		// SplashIsDone turns true before SDK initialization begins, not once it completes.
		m_bSplashIsDone = true;
		JaldeTroAndroid.instance.Initialize(
			m_GID, JaldeTroAndroid.Orientation.Portrait,
			(InitializeDataAndroid callbackData) => {
				if (callbackData.status == JaldeTroAndroid.Status.Ok) {
					if(JaldeTroAndroid.instance.supportAccountSystem){
						// Only with an Ok status and account support is ChangeUser given a
						// callback, which sets the payment service's login status to false.
						JaldeTroAndroid.instance.ChangeUser((CallbackDataAndroid loginCallbackData) => {
							PaymentManager.Instance.PaymentService.SetLoginStatus(false);
						});
					}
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
