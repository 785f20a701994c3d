/*
 * Asks the player for consent to personalised ads and stores the answer in PlayerPrefs. A
 * coroutine retries a web lookup every 10 seconds until one succeeds. If the lookup reports the
 * EEA or unknown and no choice has been saved, the menu manager displays this form. Show hides the
 * rating prompt, and either button saves the choice, passes it to both ad SDKs, restores the
 * prompt and pops the menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Advertisements;

#pragma warning disable 618

public class AVConsentForm : IMenu 
{
	[HideInInspector]
	public static bool hasPickedConsent
	{
		// Stored as 1 or 0 so the choice survives restarts; the default of 0 reads as false until
		// SetPersonalisedAdsStatus runs.
		set { PlayerPrefs.SetInt("hasPickedConsent", value == true ? 1 : 0); }
		get { return PlayerPrefs.GetInt("hasPickedConsent", 0) > 0 ? true : false; }
	}
	
	[HideInInspector]
	public static bool personalisedAdsAllowed
	{
		set { PlayerPrefs.SetInt("personalisedAdsAllowed", value == true ? 1 : 0); }
		get { return PlayerPrefs.GetInt("personalisedAdsAllowed", 0) > 0 ? true : false; }
	}
	
	/// <summary>
	/// Static, so the first successful lookup ends the retry loop for every instance.
	/// </summary>
	public static bool downloadedEEALocation;
	public static bool isInEEAOrUnknown = false;
	
	public tk2dUIItem YesButton;
	public tk2dUIItem NoButton;
	
	public GameObject coinsGemsPanel;
	MenuDeath m_MenuDeath;

	/// <summary>
	/// Records whether Rate1 was visible when Show ran; both buttons reactivate it only in that
	/// case.
	/// </summary>
	bool rateEnabled;
	
	void Awake()
	{
		StartCoroutine(PeriodicallyTryGettingEEALocation());
	}
	
	// Use this for initialization
	void Start () 
	{			
		YesButton.OnClick += YesOnClick;
	 	NoButton.OnClick += NoOnClick;
		
		m_MenuDeath = FindObjectOfType (typeof(MenuDeath)) as MenuDeath;
	}
	
	private void YesOnClick()
	{
		SetPersonalisedAdsStatus(true);

		AppLovin.SetHasUserConsent("true");
		
		MetaData metaData = new MetaData("gdpr");
        metaData.Set("consent", "true");
        Advertisement.SetMetaData(metaData);

		if (rateEnabled == true)
			m_MenuDeath.Rate1.SetActive(true);

     	NMenuManager.Manager.PopMenu();
	}

	private void NoOnClick()
	{
		SetPersonalisedAdsStatus(false);


		AppLovin.SetHasUserConsent("false");

		MetaData metaData = new MetaData("gdpr");
        metaData.Set("consent", "false");
        Advertisement.SetMetaData(metaData);

		if (rateEnabled == true)
			m_MenuDeath.Rate1.SetActive(true);
			
     	NMenuManager.Manager.PopMenu();
	}
	
	public override void Show()
	{
		StartCoroutine(DisableCoinsGemsPanel());

		if (m_MenuDeath.Rate1.activeSelf)
		{
			rateEnabled = true;
			m_MenuDeath.Rate1.SetActive(false);
		}
		else
		{
			rateEnabled = false;
		}

		base.Show();
	}
	
	IEnumerator DisableCoinsGemsPanel()
	{
		yield return new WaitForSeconds(0.1f);
		
		NGUITools.SetActive(coinsGemsPanel, false);
	}
	
	IEnumerator PeriodicallyTryGettingEEALocation()
	{
		while (downloadedEEALocation == false)
		{
			// When offline or mid-game the attempt is skipped, but the loop still waits the full
			// 10 seconds.
			if (Application.internetReachability != NetworkReachability.NotReachable && TempData.GameState != GameState.Playing)
			{
				StartCoroutine(CheckIsInEEAOrUnknown());
			}
		
			yield return new WaitForSeconds(10f);
		}
	}
	
	public IEnumerator CheckIsInEEAOrUnknown()
	{ 
		WWW www = new WWW("http://geo-check.example/gdpr/eu");
	 
		while(!www.isDone)
		{
			yield return null;
		} 
		
		// On error downloadedEEALocation stays false, so the retry loop tries again.
		if(string.IsNullOrEmpty(www.error))
		{
			downloadedEEALocation = true;
			Debug.Log("isInEEAOrUnknown downloadedString: " + www.text);
			

			// Any reply other than exactly "1" counts as outside the EEA.
			if(www.text == "1")
			{
				isInEEAOrUnknown = true;
			}
			else
			{
				isInEEAOrUnknown = false;
			}
			
			if (hasPickedConsent == false && isInEEAOrUnknown == true)
			{
				NMenuManager.Manager.DisplayConsentForm();
			}
		} 
	}

	public void SetPersonalisedAdsStatus(bool areAllowed)
	{
		hasPickedConsent = true;
		personalisedAdsAllowed = areAllowed;
	}
}
