using UnityEngine;

/// <summary>
/// One row of a ranking list.
/// </summary>
public class LeaderboardPlayer
{
	public string playername;
	public string playerscore;
	public Texture2D playerImage;
	public string rank;
}
