/*
 * Passes the JSON to CallbackDataiOS and adds no fields or parsing of its own.
 */
using UnityEngine;

namespace JaldeTro.Unity
{
	public class PaymentInfoiOS : CallbackDataiOS
	{
		public PaymentInfoiOS(string jsonData) : base(jsonData)
		{

		}
	}
}
