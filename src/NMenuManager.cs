/*
 * Tracks shown menus on a stack: DisplayConsentForm pushes and shows ConsentForm, and PopMenu
 * hides the top menu.
 */
using UnityEngine;
using System.Collections.Generic;

public class NMenuManager : MonoBehaviour
{
	public static NMenuManager Manager;

	public AVConsentForm ConsentForm;

	private Stack<IMenu> m_Menus = new Stack<IMenu>();

	void Awake()
	{
		Manager = this;
	}

	public void DisplayConsentForm()
	{
		m_Menus.Push(ConsentForm);
		ConsentForm.Show();
	}

	public void PopMenu()
	{
		// Stack.Pop throws InvalidOperationException when no menu has been pushed.
		m_Menus.Pop().gameObject.SetActive(false);
	}
}
