using UnityEngine;
using System.Collections.Generic;

namespace JaldeTro.Unity
{
	public class LoginUserAndroid: CallbackDataAndroid
	{
		private string m_channelUid;
		private string m_LastLoginMode;
		/// <summary>
		/// Used when there is no platform: the result always counts as Ok and carries a fixed
		/// placeholder user id.
		/// </summary>
		public LoginUserAndroid() : base(null)
		{
			m_status = (int)JaldeTroAndroid.Status.Ok;
			m_channelUid = "noPlatform_userId";
		}
		
		public LoginUserAndroid(string jsonData) : base(jsonData)
		{
			if(m_data != null){
				// m_data is parsed a second time here; an m_data that is not a JSON object is read
				// as no data.
				Dictionary<string, object> dataDict = MiniJSON.Json.Deserialize(m_data) as Dictionary<string, object>;
				if(dataDict == null){
					return;
				}
				if(dataDict.ContainsKey("userId")){
					m_channelUid = dataDict["userId"] as string;
				}
				if(dataDict.ContainsKey("loginType")){
					// A present but null loginType leaves the mode null, while a missing key sets
					// it to "0".
					if(dataDict["loginType"] != null){
						m_LastLoginMode = dataDict["loginType"] as string;
					}
				}
				else{
					m_LastLoginMode = "0";
				}
			}
		}
		
		
		public string LastLoginMode{
			get{
				return m_LastLoginMode;
			}
		}
		
		public string channelUid{
			get{
				return m_channelUid;
			}
		}
		
		
		public override string ToString()
		{
			return string.Format("[SDKUserData]: channelUid={0}", channelUid);
		}
	}
}
