using UnityEngine;

/// <summary>
/// Menu with a Rate1 object reference; it shows itself through IMenu.Show.
/// </summary>
public class MenuDeath : IMenu
{
	public GameObject Rate1;
}
