using UnityEngine;

/// <summary>
/// Records unlocked levels in PlayerPrefs under "Level" and the level number.
/// </summary>
public static class LevelUnlock {

	public static void setLevelStatus(int level){
		PlayerPrefs.SetInt ("Level" + level, 1);
	}
}
