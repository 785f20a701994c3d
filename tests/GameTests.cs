using System.Threading;
using UnityEngine;
using Xunit;

// One class: the engine stand-in's state is static, so these must not run at once.
public class GameTests
{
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
		GameObject rate = Object.FindObjectOfType<MenuDeath>().Rate1;
		Assert.True(form.gameObject.activeSelf);
		Assert.False(rate.activeSelf);
		Assert.True(form.coinsGemsPanel.activeSelf);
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
		Assert.False(LoadConsentScene("0", false).gameObject.activeSelf);
		Assert.False(LoadConsentScene("1", true).gameObject.activeSelf);
	}
}
