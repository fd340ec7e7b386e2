using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

[Serializable]
public class AchievementConfig
{
	public string m_id;
	public int m_limit;
}

public class AchievementManager : SingletonMonoBehaviour<AchievementManager, SingletonPolicyDontDestroy>
{
	[SerializeField] private AchievementConfig[] m_configs;
	[SerializeField] private int m_authOnStart = -1;

	Dictionary<string, AchievementInfo> m_achievementsInfo = new Dictionary<string, AchievementInfo>();

	Dictionary<string, AchievementConfig> m_configsMap = new Dictionary<string, AchievementConfig> ();

	IAchievementService m_service;

	protected override void Awake() {
		base.Awake();
		m_configsMap = m_configs.ToDictionary (x => x.m_id);
		m_service = new AchievementServiceNullImpl ();
	}

	private void Start()
	{
		#if !UNITY_WEBPLAYER
		if(ShouldAuthOnStart() && PlayerPrefs.GetInt(AchievementServiceAndroidImpl.KeyShouldAuthOnStart, 1) == 1)
		{
			Authenticate();
		}
		#endif
	}

	public bool ShouldAuthOnStart()
	{
		return m_authOnStart >= 0 && GameProgress.Instance.GetGameStartsCount() >= m_authOnStart;
	}

	public void Authenticate()
	{
		if(!m_service.IsAuthenticated)
		{
			m_service.Authenticate(
				success => {
					if(success)
					{
						EventManager.SendSimpleEvent(Events.AchievementManagerAuthenticated);
						m_service.LoadAchievements(
							data => {
								if(data == null) return;
								foreach(AchievementInfo info in data)
								{
									if(m_achievementsInfo.ContainsKey(info.Id))
									{
										m_achievementsInfo[info.Id] = info;
									}
									else
									{
										m_achievementsInfo.Add(info.Id, info);
									}
								}
							}
							);
					}
				}
				);
		}
	}
	
	public void ShowAchievementUI()
	{
		m_service.ShowAchievementUI();
	}
	
	public void ShowLeaderboardUI()
	{
		m_service.ShowLeaderboardUI();
	}
	
	public void ReportProgress(string achievementId, int completedAmount)
	{
		if(m_service.IsAuthenticated)
		{
			int limit = m_configsMap[achievementId].m_limit;

			if(!m_achievementsInfo.ContainsKey(achievementId))
			{
				m_achievementsInfo.Add(achievementId, new AchievementInfo(achievementId, 0, false));
			}
			AchievementInfo info = m_achievementsInfo[achievementId];
			if(!info.Completed)
			{
				double progress = Mathf.Clamp(100 * (float)completedAmount / limit, 0, 100);

				if(progress > info.PercentCompleted)
				{
					m_service.ReportProgress(achievementId, progress, success => {
						if(success)
						{
							info.PercentCompleted = System.Math.Max(progress, info.PercentCompleted);
							info.Completed = (info.PercentCompleted >= 100);
						}
					});
				}
			}
		}
	}

	public void ReportUnlocked(string achievementId)
	{
		if(m_service.IsAuthenticated)
		{
			if(!m_achievementsInfo.ContainsKey(achievementId))
			{
				m_achievementsInfo.Add(achievementId, new AchievementInfo(achievementId, 0, false));
			}
			AchievementInfo info = m_achievementsInfo[achievementId];
			m_service.ReportUnlocked(achievementId, success => {
				if(success)
				{
					info.PercentCompleted = 100;
					info.Completed = true;
				}
			});
		}		
	}

	public void ReportScore(long score, string board)
	{
		if(m_service.IsAuthenticated)
		{
			m_service.ReportScore(score, board, null);
		}
	}

	public void ResetAchievements()
	{
		if(m_service.IsAuthenticated)
		{
			m_service.ResetAchievements();
			foreach(AchievementInfo info in m_achievementsInfo.Values)
			{
				info.PercentCompleted = 0;
				info.Completed = false;
			}
		}
	}
}
