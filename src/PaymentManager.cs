/// <summary>
/// Holds the game's payment service.
/// </summary>
public class PaymentManager : SingletonMonoBehaviour<PaymentManager, SingletonPolicyDontDestroy>
{
	private PaymentService m_paymentService = new PaymentService();

	public PaymentService PaymentService { get { return m_paymentService; } }
}
