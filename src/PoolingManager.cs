/*
 * Recycle deactivates a managed object and adds it to a static list, without checking for
 * duplicates.
 */
using System.Collections.Generic;

public static class PoolingManager
{
	private static List<AVManagedGameObject> m_Pool = new List<AVManagedGameObject>();

	public static void Recycle(AVManagedGameObject managedObject)
	{
		managedObject.gameObject.SetActive(false);
		m_Pool.Add(managedObject);
	}
}
