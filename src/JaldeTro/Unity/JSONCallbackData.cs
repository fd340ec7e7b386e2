/*
 * Parses JSON text for subclasses; m_jsonData stays null on empty input or when the top level is
 * not an object.
 */
using UnityEngine;
using System.Collections.Generic;

namespace JaldeTro.Unity
{
	public class JSONCallbackData
	{

		protected Dictionary<string, object> m_jsonData = null;
	
		public JSONCallbackData(string jsonData)
		{
			if(!string.IsNullOrEmpty(jsonData)){
				m_jsonData = MiniJSON.Json.Deserialize(jsonData) as Dictionary<string, object>;
			}
		}

	}
}
