/// <summary>
/// The game's payment service; it records whether the player is logged in for payment.
/// </summary>
public class PaymentService
{
	private bool m_loginStatue;

	public void SetLoginStatue(bool loginStatue)
	{
		m_loginStatue = loginStatue;
	}

	public bool GetLoginStatue()
	{
		return m_loginStatue;
	}
}
