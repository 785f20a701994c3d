// Stand-ins for the ad SDKs (Unity Ads, AppLovin) and the UI kits (2D Toolkit, NGUI): the SDKs log what they are told.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public class MetaData
	{
		public string category;
		public Dictionary<string, object> values = new Dictionary<string, object>();
		public MetaData(string category) { this.category = category; }
		public void Set(string key, object value) { values[key] = value; }
	}

	public static class Advertisement
	{
		public static void SetMetaData(MetaData metaData)
		{
			foreach (var pair in metaData.values) Debug.Log("Unity Ads " + metaData.category + "." + pair.Key + ": " + pair.Value);
		}
	}
}

public static class AppLovin
{
	public static void SetHasUserConsent(string consent) { Debug.Log("AppLovin user consent: " + consent); }
}

public class tk2dUIItem : MonoBehaviour
{
	public event System.Action OnClick;
	public void Click() { if (OnClick != null) OnClick(); }
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { go.SetActive(state); }
}
