using System;

/// <summary>
/// A platform's achievement and leaderboard service, as AchievementManager uses it.
/// </summary>
public interface IAchievementService
{
	bool IsAuthenticated { get; }

	void Authenticate(Action<bool> callback);

	void LoadAchievements(Action<AchievementInfo[]> callback);

	void ShowAchievementUI();

	void ShowLeaderboardUI();

	void ResetAchievements();

	void ReportProgress(string achievementId, double progress, Action<bool> callback);

	void ReportUnlocked(string achievementId, Action<bool> callback);

	void ReportScore(long score, string board, Action<bool> callback);
}
