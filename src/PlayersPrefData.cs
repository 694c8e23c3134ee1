/*
 * Gives the game shared PlayerPrefs key names and thin wrappers over the int calls; because bools
 * are stored as ints, the same key can be read or written with either pair.
 */
using UnityEngine;

/// <summary>
/// Key names and typed access over PlayerPrefs. A bool is kept as 1 or 0.
/// </summary>
public static class PlayersPrefData
{
	public const string soundStatus = "SoundStatus";
	public const string musicStatus = "MusicStatus";
	public const string isTutorialMode = "IsTutorialMode";
	public const string isInversed = "IsInversed";
	/// <summary>
	/// The stored key's spelling differs from the constant's name; any code reading it by literal
	/// string must use this exact text.
	/// </summary>
	public const string totalcoins = "TotalAddCoine";
	public const string score1 = "Score1";
	public const string collectcoin = "CollectCoin";
	public const string avoidObstacles = "AvoidObstacles";
	public const string collectShield = "CollectShield";
	public const string useRocket = "UseRocket";
	public const string collecttimePowerup = "CollectTimePowerup";
	public const string savemecount = "SaveMeCount";
	public const string collectMagnet = "CollectMagnet";
	public const string isAchivement1 = "IsAchivement1";
	public const string isAchivement2 = "IsAchivement2";
	public const string isAchivement3 = "IsAchivement3";
	public const string isAchivement4 = "IsAchivement4";
	public const string isAchivement5 = "IsAchivement5";
	public const string isAchivement6 = "IsAchivement6";
	public const string isAchivement7 = "IsAchivement7";
	public const string isAchivement8 = "IsAchivement8";

	public static int GetInt(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt (key, defaultValue);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt (key, value);
	}

	public static bool GetBool(string key, bool defaultValue)
	{
		// Only a stored 1 reads true: a stored 2 gives false even with default true, while a
		// missing key gives the default.
		return PlayerPrefs.GetInt (key, defaultValue ? 1 : 0) == 1;
	}

	public static void SetBool(string key, bool value)
	{
		PlayerPrefs.SetInt (key, value ? 1 : 0);
	}
}
