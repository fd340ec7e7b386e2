/*
 * Implements IAchievementService with no backend: it calls every non-null callback at once,
 * reporting success, hands LoadAchievements a null array, and makes the show and reset calls do
 * nothing.
 */
using UnityEngine;
using System;

/// <summary>
/// Achievement service null impl. A simple 'do nothing class'.
/// </summary>
public class AchievementServiceNullImpl : IAchievementService {

	/// <summary>
	/// Because this stays false, AchievementManager's Authenticate calls through here every time,
	/// while its reporting and reset methods never reach this service.
	/// </summary>
	public bool IsAuthenticated { get { return false; } }
	
	public void Authenticate (Action<bool> callback) {
		if(callback != null) callback(true);
	}
	
	public void LoadAchievements(Action<AchievementInfo[]> callback) {
		if(callback != null) callback(null);
	}
	
	public void ShowAchievementUI() {}
	
	public void ShowLeaderboardUI() {}

	public void ResetAchievements() {}

	public void ReportProgress(string achievementId, double progress, Action<bool> callback)
	{
		if (callback != null)
			callback(true);
	}

	public void ReportUnlocked(string achievementId, Action<bool> callback) {
		if (callback != null)
			callback(true);
	}

	public void ReportScore(long score, string board, Action<bool> callback) {
		if (callback != null)
			callback(true);
	}
}
