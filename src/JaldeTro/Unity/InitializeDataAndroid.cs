/*
 * Parses the data string of an Android initialize result as a second JSON object and reads which
 * payment method is supported and whether account login is needed.
 */
using System.Collections.Generic;

namespace JaldeTro.Unity
{
	public class InitializeDataAndroid : CallbackDataAndroid
	{
		private const string k_paymentTypeSupportJSONKey = "paytype_supported";
		private const string k_supportAccountSystemJSONKey = "isNeedLogin";
		
		public JaldeTroAndroid.PaymentMethod paymentTypeSupported
		{
			get
			{
				// Falls back to All when the key is missing, not a string, or not numeric. A
				// numeric string outside 0–2 is cast unchecked.
				int result;
				if (!int.TryParse(m_paymentTypeSupported, out result))
				{
					result = (int)JaldeTroAndroid.PaymentMethod.All;
				}
				return (JaldeTroAndroid.PaymentMethod)result;
			}
		}
		
		/// <summary>
		/// Only the exact lowercase string "true" counts; a JSON boolean parses to a bool, so the
		/// as cast gives null and this reads false.
		/// </summary>
		public bool supportAccountSystem { get { return m_supportAccountSystem == "true"; } }
		
		private string m_paymentTypeSupported;
		/// <summary>
		/// Defaults to "true", so a missing key or a data string that is not a JSON object reads as
		/// needing login.
		/// </summary>
		private string m_supportAccountSystem = "true";

		
		public InitializeDataAndroid(string jsonData) : base(jsonData)
		{
			var data = MiniJSON.Json.Deserialize(m_data) as Dictionary<string, object>;
			if (data != null)
			{
				if ( data.ContainsKey(k_paymentTypeSupportJSONKey) )
				{
					m_paymentTypeSupported = data[k_paymentTypeSupportJSONKey] as string;
				}
				if ( data.ContainsKey(k_supportAccountSystemJSONKey) )
				{
					m_supportAccountSystem = data[k_supportAccountSystemJSONKey] as string;
				}
			}
		}
	}
}
