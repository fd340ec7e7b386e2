/*
 * Declares the iOS counterpart of the Android bridge as a scene singleton: its orientation values,
 * the result codes that CallbackDataiOS casts from the JSON code field, and the request data a
 * payment takes.
 */
using System;
using UnityEngine;

namespace JaldeTro.Unity
{
	public class JaldeTroiOS : MonoSingleton<JaldeTroiOS>
	{
		public enum Orientation
		{
			Auto = 0,
			Landscape = 1,
			Portrait = 2
		}
		
		/// <summary>
		/// Values are grouped by operation, with negatives for unknown error, login cancel and
		/// logout. CallbackDataiOS casts the integer unchecked, so codes not listed here pass
		/// through as bare numbers.
		/// </summary>
		public enum Code
		{
			UnknownError             = -1,
			LoginCancel              = -2,
			# region Login
			LoginUserNotExist        = 10021,
			LoginPasswordWrong       = 10022,
			LoginSuccess             = 10023,
			AccountSuspended         = 10024,
			#endregion Login
			# region Payment
			PaymentSuccess           = 20,
			PaymentFail              = 21,
			PaymentCancel            = 29,
			#endregion Payment
			# region Activation
			ActiveSuccess            = 10062,
			#endregion Activation
			# region ZoneLogin
			ZoneLoginSuccess         = 10090,
			ZoneLoginFail            = 10091,
			ZoneLoginError           = 10092,
			#endregion ZoneLogin
			# region Logout
			LogoutSuccess            = -100,
			LogoutFail               = -101
			#endregion Logout
		}
		
		/// <summary>
		/// Being a class, unlike the Android struct, lets the optional string fields default to
		/// empty strings rather than null.
		/// </summary>
		public class PayRequestData
		{
			public int amount;
			public string productName;
			public string gamerServerZone = string.Empty;
			public string extraData = string.Empty;
			public string userId = string.Empty;
		};
		
		public void Initialize(string gameId, string channelId = "0", bool testMode = false, Orientation orientation = Orientation.Auto)
		{
		}
		
		public void Pay(PayRequestData requestData, Action<PaymentInfoiOS> callback)
		{
		}
		
		public void PayCallback(string jsonData)
		{
		}
	}
}
