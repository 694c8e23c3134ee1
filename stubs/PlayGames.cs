// Stand-in for the Play Games plug-in (GooglePlayGames, GooglePlayGames.BasicApi): one local player
// (name and id from PLAYER_NAME) whose sign-in answers on the next frame, scores kept per leaderboard with their time in playgames.json under
// PLAYER_DATA and returned ranked for the asked span (a score saved without a player name has no
// profile to load), progress reports and sign-out recorded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		public class Record
		{
			public string board { get; set; }
			public string userID { get; set; }
			public string userName { get; set; }
			public long value { get; set; }
			public DateTime date { get; set; }
		}

		class Profile : ILocalUser
		{
			public string userName { get; set; }
			public string id { get; set; }
			public bool isFriend { get { return false; } }
			public Texture2D image { get { return null; } }
			public bool authenticated { get; set; }
			public void Authenticate(Action<bool> callback)
			{
				// Sign-in always succeeds here, one frame later; with the plug-in it can fail, and
				// the callback then gets false.
				Engine.Later(() =>
				{
					authenticated = true;
					Console.WriteLine("Play Games: signed in as " + userName);
					callback(true);
				});
			}
		}

		class Score : IScore
		{
			public string userID { get; set; }
			public long value { get; set; }
			public string formattedValue { get { return value.ToString(); } }
			public int rank { get; set; }
			public DateTime date { get; set; }
		}

		public static PlayGamesPlatform Instance { get; private set; }
		static string Name { get { return Environment.GetEnvironmentVariable("PLAYER_NAME") ?? "Player"; } }
		readonly Profile player = new Profile { userName = Name, id = "player:" + Name };
		public ILocalUser localUser { get { return player; } }
		public readonly List<string> achievements = new List<string>();

		static string FilePath { get { return Path.Combine(Environment.GetEnvironmentVariable("PLAYER_DATA") ?? ".", "playgames.json"); } }
		static List<Record> Records() { return File.Exists(FilePath) ? JsonSerializer.Deserialize<List<Record>>(File.ReadAllText(FilePath)) : new List<Record>(); }

		public static PlayGamesPlatform Activate()
		{
			Instance = new PlayGamesPlatform();
			Social.Active = Instance;
			return Instance;
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			List<Record> records = Records();
			records.Add(new Record { board = board, userID = player.id, userName = player.userName, value = score, date = DateTime.UtcNow });
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllText(FilePath, JsonSerializer.Serialize(records));
			Console.WriteLine("Play Games: score " + score + " reported to " + board);
			// The callback runs before ReportScore returns; the plug-in calls back only once the
			// server has answered.
			callback(true);
		}

		public void LoadScores(string board, LeaderboardStart start, int rowCount, LeaderboardCollection collection, LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
		{
			DateTime since = timeSpan == LeaderboardTimeSpan.Daily ? DateTime.UtcNow.AddDays(-1) : timeSpan == LeaderboardTimeSpan.Weekly ? DateTime.UtcNow.AddDays(-7) : DateTime.MinValue;
			List<Record> best = Records().Where(r => r.board == board && r.date >= since)
				.GroupBy(r => r.userID).Select(g => g.OrderByDescending(r => r.value).First())
				.OrderByDescending(r => r.value).Take(rowCount).ToList();
			Console.WriteLine("Play Games: " + best.Count + " " + timeSpan + " scores loaded from " + board);
			callback(new LeaderboardScoreData { Scores = best.Select((r, i) => (IScore)new Score { userID = r.userID, value = r.value, rank = i + 1, date = r.date }).ToArray() });
		}

		public void LoadUsers(string[] userIDs, Action<IUserProfile[]> callback)
		{
			List<Record> records = Records();
			callback(userIDs.Select(id => records.Last(r => r.userID == id)).Where(r => r.userName != null)
				.Select(r => (IUserProfile)new Profile { id = r.userID, userName = r.userName }).ToArray());
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			achievements.Add(achievementID);
			Console.WriteLine("Play Games: achievement " + achievementID + " at " + progress + "%");
			callback(true);
		}

		public void ShowAchievementsUI()
		{
			// Only prints the unlocked list; the plug-in opens the achievements screen.
			Console.WriteLine("Play Games: achievements screen (" + (achievements.Count == 0 ? "none unlocked" : string.Join(", ", achievements)) + ")");
		}

		public void SignOut()
		{
			player.authenticated = false;
			Console.WriteLine("Play Games: signed out");
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardStart { TopScores, PlayerCentered }
	public enum LeaderboardCollection { Public, Social }
	public enum LeaderboardTimeSpan { Daily, Weekly, AllTime }

	public class LeaderboardScoreData
	{
		public IScore[] Scores;
	}
}
