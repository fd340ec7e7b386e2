// Stand-in for the SDK's Java side (the proxy class that JaldeTroAndroid names), a sign-in and billing service
// that is not rebuilt. It keeps the SDK's state, whether it is initialised and who is logged in, and replies as
// the SDK does: a JSON string with "status" and "data" sent through UnityPlayer.UnitySendMessage to the handler
// named in the call. Payment answers unpaid unless a test's own call sets paymentAllowed.
using System.Text.Json;
using com.unity3d.player;

namespace com.bw.brarotia
{
	public class JaldeTroUnityProxy
	{
		private enum Status
		{
			Ok = 0,
			InitRequired = 2,
			LoginRequired = 3,
			UnknowError = 9,
			PaymentSubmitFail = 32
		}

		private const int k_channelId = 1;
		private const string k_paymentTypesSupported = "1";

		private static readonly JaldeTroUnityProxy s_instance = new JaldeTroUnityProxy();

		private string m_gameObject;
		private bool m_initialized;
		private string m_userId;
		private string m_changeUserHandler;

		/// <summary>
		/// Stand-in only, for a test's own call: lets pay succeed.
		/// </summary>
		public bool paymentAllowed;

		public static JaldeTroUnityProxy getInstance()
		{
			return s_instance;
		}

		public void registerGameObject(string gameObjectName)
		{
			m_gameObject = gameObjectName;
		}

		/// <summary>
		/// Starts a new session, with no user logged in.
		/// </summary>
		public void initialize(string gameId, int orientation, string handler)
		{
			m_initialized = !string.IsNullOrEmpty(gameId);
			m_userId = null;
			Reply(handler, m_initialized ? Status.Ok : Status.UnknowError,
			      m_initialized ? new { paytype_supported = k_paymentTypesSupported, isNeedLogin = "true" } : null);
		}

		public int getChannelId()
		{
			return k_channelId;
		}

		/// <summary>
		/// The SDK's screen logs in its guest account, unless a user is logged in already.
		/// </summary>
		public void login(string handler)
		{
			if (Refused(handler, false))
				return;
			m_userId = m_userId ?? "guest";
			Reply(handler, Status.Ok, new { userId = m_userId, loginType = "1" });
		}

		public void changeUser(string handler)
		{
			m_changeUserHandler = handler;
		}

		public void logout(string handler)
		{
			if (Refused(handler, true))
				return;
			m_userId = null;
			Reply(handler, Status.Ok, null);
		}

		public void pay(int amount, string productName, string orderId, string extraData, int paymentMethod, string handler)
		{
			if (Refused(handler, true))
				return;
			Reply(handler, paymentAllowed ? Status.Ok : Status.PaymentSubmitFail, new { amount });
		}

		public void exit(string handler)
		{
			if (!Refused(handler, false))
				Reply(handler, Status.Ok, null);
		}

		/// <summary>
		/// The SDK keeps nothing to pause here.
		/// </summary>
		public void onPause()
		{
		}

		/// <summary>
		/// Stand-in only: the user switches to another account in the SDK's own screen, which replies to the
		/// handler that changeUser left.
		/// </summary>
		public void SwitchAccount(string userId)
		{
			m_userId = userId;
			if (m_changeUserHandler != null)
				Reply(m_changeUserHandler, Status.Ok, new { userId, loginType = "1" });
		}

		private bool Refused(string handler, bool needsUser)
		{
			Status status = !m_initialized ? Status.InitRequired : needsUser && m_userId == null ? Status.LoginRequired : Status.Ok;
			if (status != Status.Ok)
				Reply(handler, status, null);
			return status != Status.Ok;
		}

		private void Reply(string handler, Status status, object data)
		{
			string message = JsonSerializer.Serialize(new { status = (int)status, data = data == null ? null : JsonSerializer.Serialize(data) });
			UnityPlayer.UnitySendMessage(m_gameObject, handler, message);
		}
	}
}
