/*
 * Unity component that other code reaches through a scene-wide Instance, and that loads or unloads
 * lists of AVSmartMaterial, skipping null entries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BMXResourceManager : MonoBehaviour
{
	private static readonly bool SimulateLoadingInEditor = true;

	private static BMXResourceManager _Instance;

	public List<AVSmartMaterial> NewYorkMaterials = new List<AVSmartMaterial>();

	public static BMXResourceManager Instance
	{
		get
		{
			// Falls back to searching the scene when no Awake has set the field yet; Awake
			// overwrites it, so the last one awakened wins.
			if (_Instance == null)
			{
				_Instance = UnityEngine.Object.FindObjectOfType<BMXResourceManager>();
			}
			return _Instance;
		}
	}

	public void Awake()
	{
		_Instance = this;
	}

	private void LoadTextureList(List<AVSmartMaterial> texList)
	{
		for (int i = 0; i < texList.Count; i++)
		{
			if (texList[i] != null)
			{
				texList[i].Load();
			}
		}
	}

	private void UnloadTextureList(List<AVSmartMaterial> texList)
	{
		if (SimulateLoadingInEditor || !IsInEditor())
		{
			for (int i = 0; i < texList.Count; i++)
			{
				if (texList[i] != null)
				{
					texList[i].Unload();
				}
			}
			// Runs after the materials are unloaded, so assets they held can be freed by Unity.
			Resources.UnloadUnusedAssets();
		}
	}

	private bool IsInEditor()
	{
		return false;
	}

	private void OnApplicationQuit()
	{
	}
}
