// Does the engine's part: loads the menu scene, runs its frames and hands typed yes/no to the consent form.
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using UnityEngine;

public static class Example
{
	// The menu scene; the geo-check address is brought to a GeoCheckServer on this machine through the proxy.
	public static AVConsentForm LoadScene(string geoAnswer)
	{
		// Set before any component exists, so every HttpClient made afterwards, including the one
		// in WWW, goes through this proxy.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + GeoCheckServer.Start(geoAnswer));
		NMenuManager manager = new GameObject().AddComponent<NMenuManager>();
		new GameObject().AddComponent<MenuDeath>().Rate1 = new GameObject();
		AVConsentForm form = new GameObject().AddComponent<AVConsentForm>();
		form.YesButton = new GameObject().AddComponent<tk2dUIItem>();
		form.NoButton = new GameObject().AddComponent<tk2dUIItem>();
		form.coinsGemsPanel = new GameObject();
		form.gameObject.SetActive(false);
		manager.ConsentForm = form;
		return form;
	}

	public static void Main(string[] args)
	{
		AVConsentForm form = LoadScene(args.Length > 0 ? args[0] : "1");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Ten 0.1 s frames with real sleeps give about one second per input line, so a pending
			// download can finish.
			for (int i = 0; i < 10; i++)
			{
				Engine.Frame(0.1f);
				Thread.Sleep(100);
			}
			// Clicks only while the form is open; any other input just advances time.
			if (form.gameObject.activeSelf && (line == "yes" || line == "no"))
				(line == "yes" ? form.YesButton : form.NoButton).Click();
			Console.WriteLine("form open: " + form.gameObject.activeSelf + ", consent picked: " + AVConsentForm.hasPickedConsent
				+ ", personalised ads allowed: " + AVConsentForm.personalisedAdsAllowed);
		}
	}
}
