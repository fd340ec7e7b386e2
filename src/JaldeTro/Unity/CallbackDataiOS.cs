/*
 * Reads the code and msg entries of an iOS callback's JSON into a JaldeTroiOS.Code and a message;
 * missing keys leave code at 0 and message null.
 */
using System;

namespace JaldeTro.Unity
{
	public class CallbackDataiOS : JSONCallbackData
	{
		public JaldeTroiOS.Code code { get { return m_code; } }
		public string message { get { return m_message; } }

		protected JaldeTroiOS.Code m_code;
		protected string m_message;

		public CallbackDataiOS(string jsonData)
			: base(jsonData)
		{
			if (m_jsonData != null)
			{
				if (m_jsonData.ContainsKey("code"))
				{
					m_code = (JaldeTroiOS.Code)Convert.ToInt32(m_jsonData["code"]);
				}
				
				if (m_jsonData.ContainsKey("msg"))
				{
					// A non-string msg throws here.
					m_message = (string)m_jsonData["msg"];
				}
			}
		}
	}
}
