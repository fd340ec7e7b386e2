using UnityEngine;

/// <summary>
/// Counts the game's starts in PlayerPrefs; the first use of Instance in a run counts that run.
/// </summary>
public class GameProgress
{
	private const string k_gameStartsCountKey = "GameStartsCount";

	private static readonly GameProgress s_instance = new GameProgress();

	private GameProgress()
	{
		PlayerPrefs.SetInt(k_gameStartsCountKey, GetGameStartsCount() + 1);
	}

	public static GameProgress Instance { get { return s_instance; } }

	public int GetGameStartsCount()
	{
		return PlayerPrefs.GetInt(k_gameStartsCountKey, 0);
	}
}
