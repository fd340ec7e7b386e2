/*
 * Reads the userNumId and sign strings from the parsed callback JSON, leaving each null when the
 * JSON or its key is missing.
 */
using UnityEngine;

namespace JaldeTro.Unity
{
	public class LoginUseriOS : CallbackDataiOS
	{
		protected string m_userNumId = null;
		protected string m_sign = null;
		
		public LoginUseriOS(string jsonData) : base(jsonData)
		{
			if(m_jsonData != null){
				if(m_jsonData.ContainsKey("userNumId")){
					// The direct string casts throw InvalidCastException if a value is present but
					// not a string.
					m_userNumId = (string)m_jsonData["userNumId"];
				}
				if(m_jsonData.ContainsKey("sign")){
					m_sign = (string)m_jsonData["sign"];
				}
			}
		}
		
		public string userNumId{
			get{
				return m_userNumId;
			}
		}
		
		public string sign{
			get{
				return m_sign;
			}
		}
	}
}
