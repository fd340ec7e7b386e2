/*
 * Tests of the singleton bases, AchievementManager's authentication on start and ABSettings'
 * lookup, run against the in-memory engine classes by building GameObjects and driving frames and
 * level loads by hand. PlayerPrefs, EventManager listeners and singleton slots are static, so they
 * carry over from one test or row to the next.
 */
using System.Reflection;
using JaldeTro.Unity;
using UnityEngine;
using Xunit;

public class GameTests
{
	class AppThing : AppSingleton<AppThing> {}
	class SceneThing : SceneSingleton<SceneThing> {}
	class MonoThing : MonoSingleton<MonoThing> {}

	/// <summary>
	/// Finds only non-public fields that the target's own runtime type declares, because GetField
	/// with these flags skips private fields of base classes; if no such field exists, GetField
	/// returns null and SetValue throws.
	/// </summary>
	static void SetField(object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
	}

	/// <summary>
	/// Only the first row expects the event: the feature is on, the threshold equals the current
	/// start count and the stored key is not 0. Each other row breaks exactly one of these.
	/// </summary>
	[Theory]
	[InlineData(true, 0, 1, true)]
	[InlineData(false, 0, 1, false)]
	[InlineData(true, 1, 1, false)]
	[InlineData(true, 0, 0, false)]
	public void AchievementManagerAuthenticatesOnStartWhenItsRulesAllow(bool authOnStart, int startsAboveCount, int authKey, bool authenticates)
	{
		// A manager left by an earlier row is destroyed first, so that the manager built below is
		// the one checked against Instance.
		if (AchievementManager.GetInstance() != null)
			Object.Destroy(AchievementManager.GetInstance().gameObject);
		int sent = 0;
		// Listeners from earlier rows stay registered, but each one counts into its own captured
		// variable, so sent sees only this row's events.
		EventManager.AddListener(Events.AchievementManagerAuthenticated, () => sent++);
		PlayerPrefs.SetInt(AchievementServiceAndroidImpl.KeyShouldAuthOnStart, authKey);

		GameObject scene = new GameObject("Achievements");
		// While the GameObject is inactive, AddComponent does not run Awake; it runs at
		// SetActive(true), after the private fields are written.
		scene.SetActive(false);
		AchievementManager manager = scene.AddComponent<AchievementManager>();
		SetField(manager, "m_configs", new[] { new AchievementConfig { m_id = AchievementNames.Stars, m_limit = 3 } });
		// With a start count of 5, the four rows store 5, -1, 6 and 5.
		SetField(manager, "m_authOnStart", authOnStart ? GameProgress.Instance.GetGameStartsCount() + startsAboveCount : -1);
		scene.SetActive(true);
		Application.RunFrame(0.1f);

		Assert.Same(manager, AchievementManager.Instance);
		Assert.Equal(authenticates ? 1 : 0, sent);
	}

	[Fact]
	public void LevelOrderByConfigIdGivesTheFirstMatchOrNull()
	{
		ABSettings settings = new GameObject("ABSettings").AddComponent<ABSettings>();
		GameManager first = new GameObject("First").AddComponent<GameManager>();
		GameManager second = new GameObject("Second").AddComponent<GameManager>();
		settings.m_levelOrders = new[] {
			new ABSettings.LevelOrderItem { configId = "a", gameManager = first },
			new ABSettings.LevelOrderItem { configId = "b", gameManager = second },
			new ABSettings.LevelOrderItem { configId = "b", gameManager = first }
		};
		// The two "b" rows map to different managers, so expecting second shows that the earliest
		// match is the one returned.
		Assert.Same(second, settings.LevelOrderByConfigId("b"));
		Assert.Null(settings.LevelOrderByConfigId("c"));
	}

	[Fact]
	public void AppAndSceneSingletonsKeepTheFirstAndClearTheirSlot()
	{
		AppThing app = new GameObject("App").AddComponent<AppThing>();
		AppThing appDuplicate = new GameObject("App2").AddComponent<AppThing>();
		SceneThing scene = new GameObject("Scene").AddComponent<SceneThing>();
		SceneThing sceneDuplicate = new GameObject("Scene2").AddComponent<SceneThing>();
		// A destroyed duplicate is still a real reference, so it is checked with the engine's ==
		// rather than Assert.Null.
		Assert.True(appDuplicate == null && sceneDuplicate == null);
		Assert.Same(app, AppThing.GetInstance());
		Assert.Same(scene, SceneThing.GetInstance());

		// LoadLevel destroys every root object that is not kept. The app singleton is expected to
		// survive, and the scene singleton's slot is expected to be cleared.
		Application.LoadLevel("Next");
		Assert.Same(app, AppThing.GetInstance());
		Assert.True(scene == null);
		Assert.Null(SceneThing.GetInstance());

		Object.Destroy(app.gameObject);
		Assert.Null(AppThing.GetInstance());
	}

	[Fact]
	public void MonoSingletonIsMadeOnceKeptAcrossLoadsAndGoneOnceDestroyed()
	{
		MonoThing first = MonoThing.instance;
		Assert.Same(first, MonoThing.instance);
		Application.LoadLevel("Next");
		Assert.True(first != null);
		// A second MonoThing that is destroyed straight away must neither take nor clear the slot
		// held by first.
		Object.Destroy(new GameObject("Copy").AddComponent<MonoThing>());
		Assert.Same(first, MonoThing.instance);
		Object.Destroy(first);
		Assert.Null(MonoThing.instance);
	}
}
