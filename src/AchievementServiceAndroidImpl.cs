/// <summary>
/// The Android achievement service's settings: at 0, the PlayerPrefs key KeyShouldAuthOnStart stops
/// AchievementManager authenticating on start.
/// </summary>
public class AchievementServiceAndroidImpl
{
	public const string KeyShouldAuthOnStart = "ShouldAuthOnStart";
}
