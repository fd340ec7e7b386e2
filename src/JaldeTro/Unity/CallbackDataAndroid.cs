/*
 * Reads the status, message and data entries from the dictionary that the JSONCallbackData base
 * builds from a callback's JSON string. Status is exposed as JaldeTroAndroid.Status, and
 * subclasses parse the data string further.
 */
using System;

namespace JaldeTro.Unity
{
	public class CallbackDataAndroid : JSONCallbackData
	{
		public JaldeTroAndroid.Status status { get { return (JaldeTroAndroid.Status)m_status; } }

		public string message { get { return m_message; } }

		public string data { get { return m_data; } }

		protected string m_message;
		protected string m_data;
		/// <summary>
		/// UnknowError is reported when the JSON lacks "status".
		/// </summary>
		protected int m_status = (int)JaldeTroAndroid.Status.UnknowError;

		public CallbackDataAndroid(string jsonData)
			: base(jsonData)
		{
			if (m_jsonData != null)
			{
				if (m_jsonData.ContainsKey("status"))
				{
					// Convert.ToInt32 accepts a JSON number or a numeric string; any other string
					// throws.
					m_status = Convert.ToInt32(m_jsonData["status"]);
				}
				if (m_jsonData.ContainsKey("message"))
				{
					m_message = m_jsonData["message"] as string;
				}
				if (m_jsonData.ContainsKey("data"))
				{
					// Only string values survive the as cast, so a nested JSON object here becomes
					// null.
					m_data = m_jsonData["data"] as string;
				}
			}
		}

		public override string ToString()
		{
			return string.Format("[CallbackDataAndroid]: status={0}, message={1}, data={2}",
			                     status, message, data);
		}
	}
}
