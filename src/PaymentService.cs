/// <summary>
/// The game's payment service; it records whether the player is logged in for payment.
/// </summary>
public class PaymentService
{
	private bool m_loginStatus;

	public void SetLoginStatus(bool loginStatus)
	{
		m_loginStatus = loginStatus;
	}

	public bool GetLoginStatus()
	{
		return m_loginStatus;
	}
}
