/*
 * Xunit tests of the game scripts, run against the static Engine. Each test builds objects with
 * AddComponent and steps Engine.Frame itself. Components from earlier tests stay in Object.s_All.
 * The consent tests load the menu scene through Example.LoadScene, so the geo check reaches a
 * local server that returns the given answer.
 */
using System.Threading;
using TorriRo.IO;
using UnityEngine;
using Xunit;

// One class: the engine stand-in's state is static, so these must not run at once.
public class GameTests
{
	/// <summary>
	/// Static consent flags survive from earlier tests, so they are set first. The loop then steps
	/// 0.01 s frames with 20 ms sleeps until the download finishes, 200 × 20 ms giving about 4 s at
	/// most; if it never finishes, the assert fails.
	/// </summary>
	static AVConsentForm LoadConsentScene(string geoAnswer, bool hasPickedConsent)
	{
		AVConsentForm.hasPickedConsent = hasPickedConsent;
		AVConsentForm.downloadedEEALocation = false;
		AVConsentForm form = Example.LoadScene(geoAnswer);
		for (int i = 0; i < 200 && !AVConsentForm.downloadedEEALocation; i++)
		{
			Engine.Frame(0.01f);
			Thread.Sleep(20);
		}
		Assert.True(AVConsentForm.downloadedEEALocation);
		return form;
	}

	[Fact]
	public void ConsentFormOpensInTheEEAAndStoresTheChoice()
	{
		AVConsentForm form = LoadConsentScene("1", false);
		// FindObjectOfType returns the last MenuDeath added, which is this test's, even though
		// earlier scenes are still in the list.
		GameObject rate = Object.FindObjectOfType<MenuDeath>().Rate1;
		Assert.True(form.gameObject.activeSelf);
		Assert.False(rate.activeSelf);
		Assert.True(form.coinsGemsPanel.activeSelf);
		// The panel is expected to stay visible when the form opens and to be hidden only after
		// one more 0.1 s frame.
		Engine.Frame(0.1f);
		Assert.False(form.coinsGemsPanel.activeSelf);

		form.YesButton.Click();
		Assert.True(AVConsentForm.hasPickedConsent);
		Assert.True(AVConsentForm.personalisedAdsAllowed);
		Assert.True(rate.activeSelf);
		Assert.False(form.gameObject.activeSelf);
	}

	[Fact]
	public void ConsentFormStaysClosedOutsideTheEEAOrOnceChosen()
	{
		// Each call builds a fresh scene and answer server: "0" keeps the form closed, and an
		// earlier choice keeps it closed even with "1".
		Assert.False(LoadConsentScene("0", false).gameObject.activeSelf);
		Assert.False(LoadConsentScene("1", true).gameObject.activeSelf);
	}

	[Fact]
	public void MissionBadgesGiveTheBadgeShownAtALevel()
	{
		MissionBadges badges = new GameObject().AddComponent<MissionBadges>();
		GameObject icon = new GameObject();
		badges.MoreComingSoon = new GameObject();
		// The badge is shown at levels 2 and 5, so level 5 gives its icon and level 3 falls back
		// to MoreComingSoon.
		badges.AllBadges = new[] { new MissionBadges.Badge { LevelsShownAt = new[] { 2, 5 }, BadgeIcon = icon } };
		Engine.Frame(0.1f);
		Assert.Same(icon, badges.GetBadgeAtLevel(5));
		Assert.Same(badges.MoreComingSoon, badges.GetBadgeAtLevel(3));
	}

	[Fact]
	public void NoJumpZoneHoldsWithinTheRadiusOfAnActiveZone()
	{
		NoJumpZone zone = new GameObject().AddComponent<NoJumpZone>();
		// The point lies about 0.71 from the zone at (10, 0, 0) (squared 0.5), and (11.5, 0, 0)
		// lies 1.5 away (squared 2.25), so the zone's radius must fall between them.
		Vector3 inside = new Vector3(10.5f, 0.5f, 0);
		zone.gameObject.transform.position = new Vector3(10, 0, 0);
		Engine.Frame(0.1f);
		Assert.True(NoJumpZone.IsInNoJumpZone(inside));
		Assert.False(NoJumpZone.IsInNoJumpZone(new Vector3(11.5f, 0, 0)));
		zone.gameObject.SetActive(false);
		Assert.False(NoJumpZone.IsInNoJumpZone(inside));
		zone.gameObject.SetActive(true);
		// The zone is reactivated first, so the final false can only come from Destroy, which
		// removes it at once.
		Object.Destroy(zone.gameObject);
		Assert.False(NoJumpZone.IsInNoJumpZone(inside));
	}

	[Fact]
	public void ReleasingAPowerUpRecyclesItsMeshOnce()
	{
		AVManagedGameObject mesh = new GameObject().AddComponent<AVManagedGameObject>();
		PowerUpObject powerUp = new PowerUpObject(mesh, default(PowerUpType));
		powerUp.Release();
		Assert.False(mesh.gameObject.activeSelf);
		Assert.Null(powerUp.mesh);
		// After the mesh is reactivated, a second Release must leave it active, showing it was
		// recycled only once.
		mesh.gameObject.SetActive(true);
		powerUp.Release();
		Assert.True(mesh.gameObject.activeSelf);
	}

	[Fact]
	public void AVFileKeepsTheLastTextWritten()
	{
		Assert.False(AVFile.Exists("save"));
		AVFile.WriteAllText("save", "1");
		AVFile.WriteAllText("save", "2");
		Assert.True(AVFile.Exists("save"));
		Assert.Equal("2", AVFile.ReadAllText("save"));
	}
}
