/*
 * Parses the base callback's m_data string a second time to read an integer amount, which stays 0
 * when m_data is null, not an object, or lacks the key.
 */
using UnityEngine;
using System.Collections.Generic;

namespace JaldeTro.Unity
{
	public class PaymentInfoAndroid : CallbackDataAndroid
	{
		private int m_amount;

		public PaymentInfoAndroid(string jsonData) : base(jsonData)
		{
			if(m_data != null){
				Dictionary<string, object> dataDict = MiniJSON.Json.Deserialize(m_data) as Dictionary<string, object>;
				if(dataDict == null){
					return;
				}
				if(dataDict.ContainsKey("amount")){
					// Convert.ToInt32 rounds a fractional number to the nearest even integer, e.g.
					// 2.5 gives 2.
					m_amount = System.Convert.ToInt32(dataDict["amount"]);
				}
			}
		}
		
		public int amount{
			get{
				return m_amount;
			}
		}

		public override string ToString()
		{
			return string.Format("[PaymentInfoAndroid: amount={0}]", amount);
		}
	}
}
