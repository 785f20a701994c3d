/*
 * Tracks every started zone in a static list and answers whether a point lies inside any active
 * one; zones join the list in Start and leave it in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

[ExecuteInEditMode]
public class NoJumpZone : MonoBehaviour
{
	public float Radius = 1.0f;

	static int _zoneIndex;

	private GameObject m_CachedGameObject;
	private Transform m_CachedTransform;

	private static List<NoJumpZone> _NoJumpZones = new List<NoJumpZone>();

	public static bool IsInNoJumpZone(Vector3 position)
	{
		_zoneIndex = 0;
		while (_zoneIndex < _NoJumpZones.Count)
		{
			if (_NoJumpZones[_zoneIndex].IsVectorInZone(position))
				return true;
			_zoneIndex++;
		}
		return false;
	}
	
	public void Start()
	{
		m_CachedGameObject = gameObject;
		m_CachedTransform = m_CachedGameObject.transform;
		_NoJumpZones.Add(this);
	}

	private void OnDestroy()
	{
		_NoJumpZones.Remove(this);
	}

	private bool IsVectorInZone(Vector3 position)
	{
		// Comparing squared distance against Radius squared skips a square root: Radius 2 with
		// offset (1,1,1) gives 3 < 4, so the point is inside; a point exactly at the radius is
		// outside.
		if (m_CachedGameObject.activeInHierarchy == true && Vector3.SqrMagnitude(position - m_CachedTransform.position) < Radius * Radius)
			return true;
		return false;
	}

	private void OnDrawGizmos()
	{
		Gizmos.DrawWireSphere(m_CachedTransform.position, Radius);
		Gizmos.DrawWireCube(m_CachedTransform.position, new Vector3(Radius*2,Radius*2,Radius*2));
	}
}
