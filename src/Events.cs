/// <summary>
/// The simple events that EventManager sends.
/// </summary>
public enum Events
{
	AchievementManagerAuthenticated
}
