/*
 * Tests of JaldeTroAndroid against the proxy class that answers for the Java side. Each proxy
 * reply goes through UnityPlayer.UnitySendMessage, GameObject.Find and SendMessage within the same
 * call, so every callback is already set when the asserts run. Reply parsing is also tested
 * directly on hand-made JSON.
 */
using System.Text.Json;
using com.bw.brarotia;
using JaldeTro.Unity;
using UnityEngine;
using Xunit;

public class SdkTests
{
	/// <summary>
	/// Every test starts from here: the platform is set to Android, payment is refused by default,
	/// and initialization succeeds with a non-empty game id. The proxy is a single static instance,
	/// and its initialize clears any logged-in user, so no login carries into the next test.
	/// </summary>
	static JaldeTroAndroid Initialized()
	{
		Application.platform = RuntimePlatform.Android;
		JaldeTroUnityProxy.getInstance().paymentAllowed = false;
		JaldeTroAndroid sdk = JaldeTroAndroid.instance;
		sdk.Initialize("253");
		return sdk;
	}

	/// <summary>
	/// Data is itself JSON text, so it is serialized a second time as a string: Reply("{}") gives
	/// {"status":0,"data":"{}"}.
	/// </summary>
	static string Reply(string data)
	{
		return "{\"status\":0,\"data\":" + JsonSerializer.Serialize(data) + "}";
	}

	[Fact]
	public void LoginBeforeASuccessfulInitializeAnswersInitRequired()
	{
		JaldeTroAndroid sdk = Initialized();
		InitializeDataAndroid init = null;
		LoginUserAndroid login = null;
		// An empty game id makes the proxy answer UnknowError and stay uninitialised, so the login
		// that follows is refused with InitRequired.
		sdk.Initialize("", JaldeTroAndroid.Orientation.Portrait, data => init = data);
		sdk.Login(data => login = data);
		Assert.Equal(JaldeTroAndroid.Status.UnknowError, init.status);
		Assert.Equal(JaldeTroAndroid.Status.InitRequired, login.status);
	}

	[Fact]
	public void LoginGivesTheLoggedInUser()
	{
		JaldeTroAndroid sdk = Initialized();
		LoginUserAndroid callback = null, seen = null;
		sdk.OnLoginComplete += data => seen = data;
		sdk.Login(data => callback = data);
		// With no user logged in yet, the proxy logs in its guest account.
		Assert.Equal("guest", callback.channelUid);
		Assert.Same(callback, seen);
		Assert.Same(callback, sdk.loginUserData);
	}

	[Fact]
	public void ChangeUserAnswersWhenTheUserSwitchesAccount()
	{
		JaldeTroAndroid sdk = Initialized();
		CallbackDataAndroid callback = null;
		sdk.ChangeUser(data => callback = data);
		// changeUser only stores the handler; no reply comes until SwitchAccount uses it.
		Assert.Null(callback);
		JaldeTroUnityProxy.getInstance().SwitchAccount("other");
		Assert.Equal(JaldeTroAndroid.Status.Ok, callback.status);
		sdk.Login();
		// login keeps a user who is already logged in, so after the switch it answers "other" and
		// not "guest".
		Assert.Equal("other", sdk.loginUserData.channelUid);
	}

	[Fact]
	public void LogoutEndsTheLoginAndThenAnswersLoginRequired()
	{
		JaldeTroAndroid sdk = Initialized();
		CallbackDataAndroid callback = null, seen = null;
		sdk.OnLogoutComplete += data => seen = data;
		sdk.Login();
		sdk.Logout(data => callback = data);
		Assert.Equal(JaldeTroAndroid.Status.Ok, callback.status);
		Assert.Same(callback, seen);
		sdk.Logout(data => callback = data);
		// The first logout cleared the user, so the second one is refused with LoginRequired.
		Assert.Equal(JaldeTroAndroid.Status.LoginRequired, callback.status);
	}

	[Theory]
	[InlineData(false, JaldeTroAndroid.Status.PaymentSubmitFail)]
	[InlineData(true, JaldeTroAndroid.Status.Ok)]
	public void PayAnswersWithItsAmountUnpaidUnlessAllowed(bool allowed, JaldeTroAndroid.Status status)
	{
		JaldeTroAndroid sdk = Initialized();
		JaldeTroUnityProxy.getInstance().paymentAllowed = allowed;
		PaymentInfoAndroid callback = null, seen = null;
		sdk.OnPaymentComplete += data => seen = data;
		// Without a logged-in user, pay would be refused with LoginRequired before it reached
		// paymentAllowed.
		sdk.Login();
		JaldeTroAndroid.PaymentRequestData request = new JaldeTroAndroid.PaymentRequestData { paymentAmount = 600, productName = "gems", orderId = "o1", extraData = "" };
		sdk.Pay(request, data => callback = data);
		Assert.Equal(status, callback.status);
		// The proxy sends the amount back in its data whether or not the payment went through.
		Assert.Equal(600, callback.amount);
		Assert.Same(callback, seen);
	}

	[Fact]
	public void ExitAnswersOk()
	{
		JaldeTroAndroid sdk = Initialized();
		CallbackDataAndroid callback = null, seen = null;
		sdk.OnExit += data => seen = data;
		sdk.Exit(data => callback = data);
		Assert.Equal(JaldeTroAndroid.Status.Ok, callback.status);
		Assert.Same(callback, seen);
	}

	[Fact]
	public void GetChannelIdGivesTheSdksChannel()
	{
		Assert.Equal(JaldeTroUnityProxy.getInstance().getChannelId(), Initialized().GetChannelId());
	}

	[Fact]
	public void RepliesAreParsedByTheirRules()
	{
		// A reply with no status field is expected to read as UnknowError.
		Assert.Equal(JaldeTroAndroid.Status.UnknowError, new CallbackDataAndroid("{\"data\":\"{}\"}").status);
		Assert.Equal(JaldeTroAndroid.Status.Ok, new LoginUserAndroid().status);
		Assert.Equal(JaldeTroAndroid.PaymentMethod.SMS, new InitializeDataAndroid(Reply("{\"paytype_supported\":\"0\"}")).paymentTypeSupported);
		// A missing or non-numeric paytype_supported is expected to fall back to All.
		Assert.Equal(JaldeTroAndroid.PaymentMethod.All, new InitializeDataAndroid(Reply("{}")).paymentTypeSupported);
		Assert.Equal(JaldeTroAndroid.PaymentMethod.All, new InitializeDataAndroid(Reply("{\"paytype_supported\":\"sms\"}")).paymentTypeSupported);
		// A JSON boolean true is expected to give false, just as the string "false" does.
		Assert.False(new InitializeDataAndroid(Reply("{\"isNeedLogin\":true}")).supportAccountSystem);
		Assert.False(new InitializeDataAndroid(Reply("{\"isNeedLogin\":\"false\"}")).supportAccountSystem);
		Assert.Equal("0", new LoginUserAndroid(Reply("{\"userId\":\"u\"}")).LastLoginMode);
		// An empty data string is expected to leave the defaults: a null uid and an amount of 0.
		Assert.Null(new LoginUserAndroid(Reply("")).channelUid);
		Assert.Equal(0, new PaymentInfoAndroid(Reply("")).amount);

		// iOS replies are flat: code and msg sit at the top level, not inside a nested data
		// string.
		LoginUseriOS login = new LoginUseriOS("{\"code\":10023,\"msg\":\"welcome\",\"userNumId\":\"42\",\"sign\":\"s1\"}");
		Assert.Equal(JaldeTroiOS.Code.LoginSuccess, login.code);
		Assert.Equal("welcome", login.message);
		Assert.Equal("42", login.userNumId);
		Assert.Equal("s1", login.sign);
		Assert.Equal(JaldeTroiOS.Code.PaymentCancel, new PaymentInfoiOS("{\"code\":29}").code);
	}
}
