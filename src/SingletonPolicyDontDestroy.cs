/// <summary>
/// Singleton policy: the instance is kept across level loads, as AppSingleton keeps it.
/// </summary>
public class SingletonPolicyDontDestroy
{
}
