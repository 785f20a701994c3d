/*
 * Maps mission levels to badge icons from Badge entries set in the inspector, through a singleton
 * assigned in Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionBadges : MonoBehaviour
{
	private static MissionBadges _Instance;

	public GameObject MoreComingSoon;

	[System.Serializable]
	public class Badge
	{
		public int[] LevelsShownAt;
		public GameObject BadgeIcon;
	}

	public Badge[] AllBadges;

	private Dictionary<int,GameObject> LevelToBadge;

    public static MissionBadges Instance
    {
    	get { return _Instance; }
    }


    private void Awake()
    {
    	_Instance = this;
    }

    // Use this for initialization
    void Start ()
	{
		// Built in Start, so GetBadgeAtLevel called before that sees null and returns
		// MoreComingSoon; a level listed twice makes Add throw.
		LevelToBadge = new Dictionary<int,GameObject>();
		for (int badgeIndex = 0; badgeIndex < AllBadges.Length; badgeIndex++)
		{
			for (int levelIndex = 0; levelIndex < AllBadges[badgeIndex].LevelsShownAt.Length; levelIndex++)
				LevelToBadge.Add(AllBadges[badgeIndex].LevelsShownAt[levelIndex], AllBadges[badgeIndex].BadgeIcon);
		}
	}
	
	public GameObject GetBadgeAtLevel(int level)
	{
		if (LevelToBadge != null && LevelToBadge.ContainsKey(level))
			return LevelToBadge[level];

		// A level with no badge, such as 7 when no entry lists it, falls back to MoreComingSoon.
		return MoreComingSoon;
	}

}
