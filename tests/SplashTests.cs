/*
 * Drives the splash component through simulated Android frames until the Start level loads, then
 * checks that an account switch resets the payment login status.
 */
using com.bw.brarotia;
using JaldeTro.Unity;
using UnityEngine;
using Xunit;

// The engine stand-in is static shared state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SplashTests
{
	[Fact]
	public void SplashInitialisesTheSdkLoadsStartAndAnAccountSwitchLogsPaymentOut()
	{
		Application.platform = RuntimePlatform.Android;
		Application.LoadLevel("Splash");
		new GameObject("GCsplash").AddComponent<GCsplash>();
		int frames = 0;
		for (; frames < 20 && Application.loadedLevelName != "Start"; ++frames)
			Application.RunFrame(0.1f);

		Assert.Equal("Start", Application.loadedLevelName);
		// The loop stops on the frame that loads Start, so this range bounds how many 0.1 frames
		// the splash takes.
		Assert.InRange(frames, 5, 7);
		Assert.True(JaldeTroAndroid.instance.supportAccountSystem);

		// Login is set true first so the false assertion proves the account switch cleared it.
		PaymentManager.Instance.PaymentService.SetLoginStatus(true);
		JaldeTroUnityProxy.getInstance().SwitchAccount("second");
		Assert.False(PaymentManager.Instance.PaymentService.GetLoginStatus());
	}
}
