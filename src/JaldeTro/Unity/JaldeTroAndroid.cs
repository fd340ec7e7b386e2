/*
 * Bridges Unity to a Java proxy object. Each request method turns a JavaMethodName member into a
 * Java method name, stores the caller's optional callback, and passes the proxy the name of one of
 * this class's callback methods. Results come back as JSON strings to those methods on the
 * GameObject registered in Initialize, so Initialize must run first. Each XxxCallback parses the
 * string, runs the stored callback and then raises the matching event. Initialization results are
 * cached in paymentTypeSupported and supportAccountSystem, and the last login result in
 * loginUserData.
 */
using System;
using UnityEngine;

namespace JaldeTro.Unity
{
	public class JaldeTroAndroid : MonoSingleton<JaldeTroAndroid>
	{
		public enum Orientation
		{
			Portrait = 1,
			Landscape = 2
		}
		
		public enum PaymentMethod
		{
			SMS = 0,
			Online = 1,
			All = 2
		}
		
		/// <summary>
		/// Members become Java method names through GetEnumValueString with the first letter
		/// lowercased, e.g. GetChannelId becomes getChannelId, so renaming a member renames the
		/// Java call.
		/// </summary>
		private enum JavaMethodName
		{
			RegisterGameObject,
			Initialize,
			GetChannelId,
			Login,
			ChangeUser,
			Logout,
			Pay,
			Exit,
			OnPause
		}
		
		public enum Status
		{
			Ok              = 0,  //Success
			Cancelled       = 1,  // User cancelled
			InitRequired    = 2,  // Sdk has not been initialized.
			LoginRequired   = 3,  // User has not logged in.
			UnknowError     = 9, // Some unknow error happened.
			LoginFail       = 16, // User failed to login
			LoginFailFreezed = 17, // User was forzen cannot login.
			PaymentSubmitFail = 32, // Failed to submit the payment.
		}
		
		/// <summary>
		/// Pay sends these fields positionally, with paymentMethod as its int value.
		/// </summary>
		public struct PaymentRequestData
		{
			public int paymentAmount;
			public string productName;
			public string orderId;
			public string extraData;
			public PaymentMethod paymentMethod;
		}

		/// <summary>
		/// Fully qualified Java class whose static getInstance supplies the proxy.
		/// </summary>
		private const string k_proxyClassName = "com.bw.brarotia.JaldeTroUnityProxy";

		public event InitializeCallbackHandler OnSDKInitialized;
		public event LoginCallbackHandler OnLoginComplete;
		public event CallbackHandler OnLogoutComplete;
		public event PaymentCallbackHandler OnPaymentComplete;
		public event CallbackHandler OnExit;
		
		private LoginUserAndroid m_loginUserData;

		public LoginUserAndroid loginUserData { get { return m_loginUserData; } }
		
		private PaymentMethod m_paymentTypeSupported;

		public PaymentMethod paymentTypeSupported { get { return m_paymentTypeSupported; } }
		
		private bool m_supportAccountSystem;

		public bool supportAccountSystem { get { return m_supportAccountSystem; } }

		private AndroidJavaObject m_proxyObject;

		/// <summary>
		/// Null on every platform but Android. On Android the Java instance is fetched once and
		/// cached, and the AndroidJavaClass handle is released right after the fetch.
		/// </summary>
		private AndroidJavaObject proxyObject
		{
			get
			{
				if(Application.platform != RuntimePlatform.Android)
				{
					return null;
				}
				
				if( m_proxyObject == null )
				{
					using(AndroidJavaClass proxy = new AndroidJavaClass(k_proxyClassName))
					{
						m_proxyObject = proxy.CallStatic<AndroidJavaObject>("getInstance");
					}
				}
				return m_proxyObject;
			}
		}

		/// <summary>
		/// Releases the Java reference after the singleton teardown and clears the field, so a
		/// later read would fetch a fresh instance.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
			if( proxyObject != null )
			{
				proxyObject.Dispose();
				m_proxyObject = null;
			}
		}

		public delegate void CallbackHandler(CallbackDataAndroid data);
		public delegate void InitializeCallbackHandler(InitializeDataAndroid data);
		public delegate void LoginCallbackHandler(LoginUserAndroid data);
		public delegate void PaymentCallbackHandler(PaymentInfoAndroid data);
		public delegate void VoidCallbackHandler();

		/// <summary>
		/// One callback slot per request kind: a new request overwrites any pending callback, and
		/// each callback is cleared after it runs, except the change-user callback, which stays for
		/// later change-user results.
		/// </summary>
		private Action<InitializeDataAndroid> m_initializeCallback;
		private Action<LoginUserAndroid> m_loginCallback;
		private Action<CallbackDataAndroid> m_changeUserCallback;
		private Action<CallbackDataAndroid> m_logoutCallback;
		private Action<PaymentInfoAndroid> m_paymentCallback;
		private Action<CallbackDataAndroid> m_exitCallback;

		public void Initialize(string gameId, Orientation orientation = Orientation.Portrait, Action<InitializeDataAndroid> callback = null)
		{
			// Sends gameObject.name first so the Java side has an object to call back. The
			// callback is stored before initialize is requested.
			var methodName = JaldeTroUtility.GetEnumValueString<JavaMethodName>(JavaMethodName.RegisterGameObject, true);
			proxyObject.Call(methodName, gameObject.name);
			m_initializeCallback = callback;

			methodName = JaldeTroUtility.GetEnumValueString<JavaMethodName>(JavaMethodName.Initialize, true);
			// Callback names are passed as strings naming methods of this class, so renaming
			// InitializeCallback or any other XxxCallback method needs the matching string changed
			// too.
			proxyObject.Call(methodName, gameId, (int)orientation, "InitializeCallback");
		}

		public void OnPause()
		{
			var methodName = JaldeTroUtility.GetEnumValueString<JavaMethodName>(JavaMethodName.OnPause, true);
			proxyObject.Call(methodName);
		}

		public int GetChannelId()
		{
			var methodName = JaldeTroUtility.GetEnumValueString<JavaMethodName>(JavaMethodName.GetChannelId, true);
			return proxyObject.Call<int>(methodName);
		}

		public void Login(Action<LoginUserAndroid> callback = null)
		{
			m_loginCallback = callback;
			var methodName = JaldeTroUtility.GetEnumValueString<JavaMethodName>(JavaMethodName.Login, true);
			proxyObject.Call(methodName, "LoginCallback");
		}

		public void ChangeUser(Action<CallbackDataAndroid> callback = null)
		{
			m_changeUserCallback = callback;
			var methodName = JaldeTroUtility.GetEnumValueString<JavaMethodName>(JavaMethodName.ChangeUser, true);
			proxyObject.Call(methodName, "ChangeUserCallback");
		}

		public void Logout(Action<CallbackDataAndroid> callback = null)
		{
			m_logoutCallback = callback;
			var methodName = JaldeTroUtility.GetEnumValueString<JavaMethodName>(JavaMethodName.Logout, true);
			proxyObject.Call(methodName, "LogoutCallback");
		}

		public void Pay(PaymentRequestData requestData, Action<PaymentInfoAndroid> callback = null)
		{
			m_paymentCallback = callback;
			var methodName = JaldeTroUtility.GetEnumValueString<JavaMethodName>(JavaMethodName.Pay, true);
			// AndroidJavaObject.Call resolves the Java method from these argument types and their
			// order: amount, product name, order id, extra data, method as int, then the callback
			// name.
			proxyObject.Call(methodName, requestData.paymentAmount, requestData.productName, requestData.orderId, requestData.extraData, (int)requestData.paymentMethod, "PayCallback");
		}

		public void Exit(Action<CallbackDataAndroid> callback = null)
		{
			m_exitCallback = callback;
			var methodName = JaldeTroUtility.GetEnumValueString<JavaMethodName>(JavaMethodName.Exit, true);
			proxyObject.Call(methodName, "ExitCallback");
		}

		public void InitializeCallback(string info)
		{
			// Caches the payment type and login requirement from the parsed data; they fall back
			// to All and true when the data lacks them.
			InitializeDataAndroid data = new InitializeDataAndroid(info);
			
			if ( data != null )
			{
				m_paymentTypeSupported = data.paymentTypeSupported;
				m_supportAccountSystem = data.supportAccountSystem;
			}
			
			// The per-call callback runs before the event subscribers and is cleared, so a second
			// initialize result reaches only the event.
			if( m_initializeCallback != null )
			{
				m_initializeCallback(data);
				m_initializeCallback = null;
			}
			
			if( OnSDKInitialized != null && OnSDKInitialized.GetInvocationList().Length > 0)
			{
				OnSDKInitialized(data);
			}
		}

		public void LoginCallback(string info)
		{
			// Overwritten on every login result, whatever it reports.
			m_loginUserData = new LoginUserAndroid(info);

			if( m_loginCallback != null )
			{
				m_loginCallback(m_loginUserData);
				m_loginCallback = null;
			}
			
			if( OnLoginComplete != null && OnLoginComplete.GetInvocationList().Length > 0)
			{
				OnLoginComplete(m_loginUserData);
			}
		}

		public void ChangeUserCallback(string info)
		{
			// Change-user results raise no event and leave loginUserData as it was. The callback
			// is kept, so every later change-user result reaches it until ChangeUser is called
			// again.
			CallbackDataAndroid data = new CallbackDataAndroid(info);
			if( m_changeUserCallback != null )
			{
				m_changeUserCallback(data);
			}
		}

		public void LogoutCallback(string info)
		{
			CallbackDataAndroid data = new CallbackDataAndroid(info);
			if( m_logoutCallback != null )
			{
				m_logoutCallback(data);
				m_logoutCallback = null;
			}
			
			if( OnLogoutComplete != null && OnLogoutComplete.GetInvocationList().Length > 0)
			{
				OnLogoutComplete(data);
			}
		}

		public void PayCallback(string info)
		{
			PaymentInfoAndroid data = new PaymentInfoAndroid(info);
			
			if( m_paymentCallback != null )
			{
				m_paymentCallback(data);
				m_paymentCallback = null;
			}
			
			if( OnPaymentComplete != null && OnPaymentComplete.GetInvocationList().Length > 0)
			{
				OnPaymentComplete(data);
			}
		}

		public void ExitCallback(string info)
		{
			CallbackDataAndroid data = new CallbackDataAndroid(info);
			if( m_exitCallback != null )
			{
				m_exitCallback(data);
				m_exitCallback = null;
			}
			
			if( OnExit != null && OnExit.GetInvocationList().Length > 0)
			{
				OnExit(data);
			}
		}
	}
}
