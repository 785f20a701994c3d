/*
 * Serializable pair of a material and a Resources path: Load sets the texture and Unload clears
 * it.
 */
using UnityEngine;

[System.Serializable]
public class AVSmartMaterial
{
	public Material Material;
	public string TexturePath;

	public void Load()
	{
		Material.mainTexture = Resources.Load<Texture>(TexturePath);
	}

	public void Unload()
	{
		Material.mainTexture = null;
	}
}
