/*
 * Connects the game to Google Play Games through Unity's Social API. It signs the player in,
 * reports scores and achievement unlocks, and fills three leaderboard lists (daily, weekly and
 * all-time) that GameManager reads to draw its UI. Start signs in, restores saved achievement
 * counters from PlayersPrefData, and seeds each list with twenty fixed entries so the UI has rows
 * before any server data arrives. A successful sign-in calls showLeaderboard, which fires three
 * LoadScores requests. Each reply goes through LoadUsers and FindUser to build fresh list entries,
 * then a coroutine ten seconds later copies profile images by position and asks GameManager to
 * redraw.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.Networking;
using UnityEngine.SocialPlatforms.GameCenter;


/// <summary>
/// Other scripts reach this component through SharedInstance, so at least one must be present in
/// the loaded scene or SharedInstance returns null.
/// </summary>
public class GooglePlayIntegration : MonoBehaviour
{

    /// <summary>
    /// Cached on the first successful lookup in SharedInstance and never reset afterwards.
    /// </summary>
    private static GooglePlayIntegration _instance = null;

    /// <summary>
    /// Holds the raw image downloaded by loadTextre, before it is masked into a circle.
    /// </summary>
    public Texture2D newTexture;
    /// <summary>
    /// Written by several paths: the leaderboard callbacks, the delayed coroutines and loadTextre.
    /// Whichever runs last decides its value.
    /// </summary>
    public Texture2D playerTexture;

    public bool isFacebookLogin = false;

    /// <summary>
    /// These three lists are replaced with new List objects when server data arrives, so a
    /// reference kept elsewhere still points at the old list.
    /// </summary>
    public List<LeaderboardPlayer> allplayersDaily = new List<LeaderboardPlayer>();
    public List<LeaderboardPlayer> allplayersWeekly = new List<LeaderboardPlayer>();
    public List<LeaderboardPlayer> allplayersAllTime = new List<LeaderboardPlayer>();

    /// <summary>
    /// h, w, r, cx and cy are the output size and the circle radius and centre, in pixels, used by
    /// CalculateTexture. Awake resets them, so values set in the Inspector are overwritten.
    /// </summary>
    public int h = 96;
    public int w = 96;
    public float r = 47.5f;
    public float cx = 45f;
    public float cy = 47.3f;
    bool isCalledfromScoreUpdate = false;
    /// <summary>
    /// Once a flag is true, the matching counter method stops changing its counter. The flags are
    /// loaded from and saved to PlayersPrefData, so unlocks carry over between sessions.
    /// </summary>
    bool isAchivement1 = false;
    bool isAchivement2 = false;
    bool isAchivement3 = false;
    bool isAchivement4 = false;
    bool isAchivement5 = false;
    bool isAchivement6 = false;
    bool isAchivement7 = false;
    bool isAchivement8 = false;
    int score = 0;
    string mStatus;
    public string[] leaderboardid = { "", "LEADERBOARD_ID_1", "LEADERBOARD_ID_2", "LEADERBOARD_ID_3", "LEADERBOARD_ID_4", "LEADERBOARD_ID_5" };
    /// <summary>
    /// These are static, so they outlive this instance. They are only assigned inside the delayed
    /// coroutines.
    /// </summary>
    static IUserProfile[] loadedUsers;
    static IUserProfile[] loadedUsersWeekly;
    static IUserProfile[] loadedUsersAllTime;

    /// <summary>
    /// Start fills this with twenty textures loaded from Resources under names 0 to 19.
    /// Resources.Load returns null for a missing asset, so a seeded entry can end up with no image.
    /// </summary>
    public Texture2D[] playeremptyTextures;

    public static GooglePlayIntegration SharedInstance
    {
        get
        {
            // While no instance exists, every access searches the scene again.
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(GooglePlayIntegration)) as GooglePlayIntegration;
            }
            return _instance;
        }
    }
    void Awake()
    {
        // Awake runs before Start, so the platform is activated before login tries to
        // authenticate.
        isLoginSuccesful = false;
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // The platform is activated only when a network is reachable at startup. Otherwise
            // Social keeps Unity's default platform for this session.
            PlayGamesPlatform.Activate();
        }
        r = 47.5f;
        cx = 45f;
        cy = 47.3f;
        h = w = 96;
    }
    void Start()
    {
        // Authentication completes later in a callback. The seeded entries below are therefore
        // added first, and a successful sign-in replaces them afterwards.
        login();
        GetInitialValues();
        playeremptyTextures = new Texture2D[20];
        for (int i = 0; i < 20; i++)
        {
            playeremptyTextures[i] = (Texture2D)Resources.Load("TEXTURES/leaderboardIcons/" + i);
        }

        // The same object is added to all three lists, so changing a seeded entry's fields shows
        // in every list. Ranks are fixed strings and are not derived from the scores.
        LeaderboardPlayer p1 = new LeaderboardPlayer();
        p1.playername = "Pixel Games";
        p1.playerscore = "13353";
        p1.playerImage = playeremptyTextures[0];
        p1.rank = "1";
        allplayersDaily.Add(p1);
        allplayersWeekly.Add(p1);
        allplayersAllTime.Add(p1);

        LeaderboardPlayer p2 = new LeaderboardPlayer();
        p2.playername = "GameLover12";
        p2.playerscore = "12800";
        p2.playerImage = playeremptyTextures[1];
        p2.rank = "2";
        allplayersDaily.Add(p2);
        allplayersWeekly.Add(p2);
        allplayersAllTime.Add(p2);
        LeaderboardPlayer p3 = new LeaderboardPlayer();
        p3.playername = "iAmJohn";
        p3.playerscore = "10200";
        p3.playerImage = playeremptyTextures[2];
        p3.rank = "3";
        allplayersDaily.Add(p3);
        allplayersWeekly.Add(p3);
        allplayersAllTime.Add(p3);
        LeaderboardPlayer p4 = new LeaderboardPlayer();
        p4.playername = "SkyDasher31";
        p4.playerscore = "9004";
        p4.playerImage = playeremptyTextures[3];
        p4.rank = "4";
        allplayersDaily.Add(p4);
        allplayersWeekly.Add(p4);
        allplayersAllTime.Add(p4);
        LeaderboardPlayer p5 = new LeaderboardPlayer();
        p5.playername = "Абрам";
        p5.playerscore = "8500";
        p5.playerImage = playeremptyTextures[4];
        p5.rank = "5";
        allplayersDaily.Add(p5);
        allplayersWeekly.Add(p5);
        allplayersAllTime.Add(p5);
        LeaderboardPlayer p6 = new LeaderboardPlayer();
        p6.playername = "Adalbert";
        p6.playerscore = "7554";
        p6.playerImage = playeremptyTextures[5];
        p6.rank = "6";
        allplayersDaily.Add(p6);
        allplayersWeekly.Add(p6);
        allplayersAllTime.Add(p6);
        LeaderboardPlayer p7 = new LeaderboardPlayer();
        p7.playername = "Bailey";
        p7.playerscore = "6754";
        p7.playerImage = playeremptyTextures[6];
        p7.rank = "7";
        allplayersDaily.Add(p7);
        allplayersWeekly.Add(p7);
        allplayersAllTime.Add(p7);
        LeaderboardPlayer p8 = new LeaderboardPlayer();
        p8.playername = "Giuseppe";
        p8.playerscore = "6500";
        p8.playerImage = playeremptyTextures[7];
        p8.rank = "8";
        allplayersDaily.Add(p8);
        allplayersWeekly.Add(p8);
        allplayersAllTime.Add(p8);
        LeaderboardPlayer p9 = new LeaderboardPlayer();
        p9.playername = "NightOwl58";
        p9.playerscore = "6500";
        p9.playerImage = playeremptyTextures[8];
        p9.rank = "9";
        allplayersDaily.Add(p9);
        allplayersWeekly.Add(p9);

        allplayersAllTime.Add(p9);
        LeaderboardPlayer p10 = new LeaderboardPlayer();
        p10.playername = "Swift_Comet";
        p10.playerscore = "6500";
        p10.playerImage = playeremptyTextures[9];
        p10.rank = "10";
        allplayersDaily.Add(p10);
        allplayersWeekly.Add(p10);
        allplayersAllTime.Add(p10);
        LeaderboardPlayer p11 = new LeaderboardPlayer();
        p11.playername = "QuickFox67";
        p11.playerscore = "6352";
        p11.playerImage = playeremptyTextures[10];
        p11.rank = "11";
        allplayersDaily.Add(p11);
        allplayersWeekly.Add(p11);
        allplayersAllTime.Add(p11);
        LeaderboardPlayer p12 = new LeaderboardPlayer();
        p12.playername = "Lee85";
        p12.playerscore = "6113";
        p12.playerImage = playeremptyTextures[11];
        p12.rank = "12";
        allplayersDaily.Add(p12);
        allplayersWeekly.Add(p12);
        allplayersAllTime.Add(p12);
        LeaderboardPlayer p13 = new LeaderboardPlayer();
        p13.playername = "Ronaldo78";
        p13.playerscore = "6000";
        p13.playerImage = playeremptyTextures[12];
        p13.rank = "13";
        allplayersDaily.Add(p13);
        allplayersWeekly.Add(p13);
        allplayersAllTime.Add(p13);
        LeaderboardPlayer p14 = new LeaderboardPlayer();
        p14.playername = "BestGamer677";
        p14.playerscore = "5990";
        p14.playerImage = playeremptyTextures[13];
        p14.rank = "14";
        allplayersDaily.Add(p14);
        allplayersWeekly.Add(p14);
        allplayersAllTime.Add(p14);
        LeaderboardPlayer p15 = new LeaderboardPlayer();
        p15.playername = "HardHitter1";
        p15.playerscore = "5888";
        p15.playerImage = playeremptyTextures[14];
        p15.rank = "15";
        allplayersDaily.Add(p15);
        allplayersWeekly.Add(p15);
        allplayersAllTime.Add(p15);
        LeaderboardPlayer p16 = new LeaderboardPlayer();
        p16.playername = "JohnFKennedy8";
        p16.playerscore = "5751";
        p16.playerImage = playeremptyTextures[15];
        p16.rank = "16";
        allplayersDaily.Add(p16);
        allplayersWeekly.Add(p16);
        allplayersAllTime.Add(p16);
        LeaderboardPlayer p17 = new LeaderboardPlayer();
        p17.playername = "iAmTheBest9";
        p17.playerscore = "5666";
        p17.playerImage = playeremptyTextures[16];
        p17.rank = "17";
        allplayersDaily.Add(p17);
        allplayersWeekly.Add(p17);
        allplayersAllTime.Add(p17);
        LeaderboardPlayer p18 = new LeaderboardPlayer();
        p18.playername = "CoreGamerUU";
        p18.playerscore = "5453";
        p18.playerImage = playeremptyTextures[17];
        p18.rank = "18";
        allplayersDaily.Add(p18);
        allplayersWeekly.Add(p18);
        allplayersAllTime.Add(p18);
        LeaderboardPlayer p19 = new LeaderboardPlayer();
        p19.playername = "iAmTheBest9";
        p19.playerscore = "5000";
        p19.playerImage = playeremptyTextures[18];
        p19.rank = "19";
        allplayersDaily.Add(p19);
        allplayersWeekly.Add(p19);
        allplayersAllTime.Add(p19);
        LeaderboardPlayer p20 = new LeaderboardPlayer();
        p20.playername = "Laila";
        p20.playerscore = "3952";
        p20.playerImage = playeremptyTextures[19];
        p20.rank = "20";
        allplayersDaily.Add(p20);
        allplayersWeekly.Add(p20);
        allplayersAllTime.Add(p20);
    }


    public void GetInitialValues()
    {
        // Every read falls back to 0 or false, so on first launch all counters start at zero and
        // no achievement counts as unlocked.
        score1 = PlayersPrefData.GetInt(PlayersPrefData.score1, 0);
        collectcoin = PlayersPrefData.GetInt(PlayersPrefData.collectcoin, 0);
        avoidObstacles = PlayersPrefData.GetInt(PlayersPrefData.avoidObstacles, 0);
        collectShield = PlayersPrefData.GetInt(PlayersPrefData.collectShield, 0);
        useRocket = PlayersPrefData.GetInt(PlayersPrefData.useRocket, 0);
        collecttimePowerup = PlayersPrefData.GetInt(PlayersPrefData.collecttimePowerup, 0);
        savemecount = PlayersPrefData.GetInt(PlayersPrefData.savemecount, 0);
        collectMagnet = PlayersPrefData.GetInt(PlayersPrefData.collectMagnet, 0);
        isAchivement1 = PlayersPrefData.GetBool(PlayersPrefData.isAchivement1, false);
        isAchivement2 = PlayersPrefData.GetBool(PlayersPrefData.isAchivement2, false);
        isAchivement3 = PlayersPrefData.GetBool(PlayersPrefData.isAchivement3, false);
        isAchivement4 = PlayersPrefData.GetBool(PlayersPrefData.isAchivement4, false);
        isAchivement5 = PlayersPrefData.GetBool(PlayersPrefData.isAchivement5, false);
        isAchivement6 = PlayersPrefData.GetBool(PlayersPrefData.isAchivement6, false);
        isAchivement7 = PlayersPrefData.GetBool(PlayersPrefData.isAchivement7, false);
        isAchivement8 = PlayersPrefData.GetBool(PlayersPrefData.isAchivement8, false);
    }

    /// <summary>
    /// Set only in the success branch of login's callback.
    /// </summary>
    public string username;
    public bool isLoginSuccesful = false;
    public int score1 = 0;
    public int collectcoin = 0;
    public int avoidObstacles = 0;
    public int collectShield = 0;
    public int useRocket = 0;
    public int collecttimePowerup = 0;
    public int savemecount = 0;
    public int collectMagnet = 0;
    /// <summary>
    /// Does nothing when offline. A failed sign-in leaves isLoginSuccesful false and takes no
    /// further action. A successful one immediately requests all three leaderboards.
    /// </summary>
    public void login()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    username = Social.localUser.userName;
                    isLoginSuccesful = true;
                    showLeaderboard();
                }
                else
                {
                }
            });
        }
    }

    public void logout()
    {
        // Signs out only while online and authenticated; otherwise the call has no effect.
        if (Application.internetReachability != NetworkReachability.NotReachable && Social.localUser.authenticated)
        {
            (Social.Active as GooglePlayGames.PlayGamesPlatform).SignOut();
        }
    }

    public bool isValidorNot()
    {
        return Social.localUser.authenticated;
    }

    /// <summary>
    /// The score goes to a single leaderboard id and the callback result is ignored. When offline
    /// or signed out, the score is dropped rather than kept for later.
    /// </summary>
    public void submitScore(int score)
    {
        Debug.Log("Submit Score1 " + score);
        if (Application.internetReachability != NetworkReachability.NotReachable && Social.localUser.authenticated)
        {
            Social.ReportScore(score, "LEADERBOARD_ID", (bool success) =>
                {
                });
        }
        else
        {

        }
    }
    /// <summary>
    /// The passed value replaces the stored score rather than adding to it. For example, a call
    /// with 9500 saves 9500; a later call with 10200 saves 10200, reaches the 10000 threshold and
    /// unlocks the achievement. After that, calls change nothing.
    /// </summary>
    public void ScoreIncreament(int score)
    {
        if (!isAchivement1)
        {
            this.score1 = score;
            PlayersPrefData.SetInt(PlayersPrefData.score1, this.score1);
            if (score1 >= 10000)
            {
                isAchivement1 = true;
                PlayersPrefData.SetBool(PlayersPrefData.isAchivement1, isAchivement1);
                unlockAchivement("ACHIEVEMENT_ID_SCORE");
            }
        }
    }
    /// <summary>
    /// Unlike the other counters, coins accumulate. For example, a stored 15900 plus 150 gives
    /// 16050, which passes 16000 and unlocks. Further coins are then no longer added.
    /// </summary>
    public void CoinIncreament(int coin)
    {
        if (!isAchivement2)
        {
            // The coin count is saved before the threshold check, so progress persists even when
            // no unlock happens.
            collectcoin = collectcoin + coin;
            PlayersPrefData.SetInt(PlayersPrefData.collectcoin, collectcoin);
            if (collectcoin >= 16000)
            {
                isAchivement2 = true;
                PlayersPrefData.SetBool(PlayersPrefData.isAchivement2, isAchivement2);
                unlockAchivement("ACHIEVEMENT_ID_COINS");
            }
        }
    }
    /// <summary>
    /// Takes a running total from the caller, like ScoreIncreament. The threshold here is 1000; the
    /// methods below follow the same pattern with limits of 40, 30, 40, 20 and 50.
    /// </summary>
    public void AvoidObstacleIncreament(int obs)
    {
        if (!isAchivement3)
        {
            avoidObstacles = obs;
            PlayersPrefData.SetInt(PlayersPrefData.avoidObstacles, avoidObstacles);
            if (avoidObstacles >= 1000)
            {
                // The flag is saved before the unlock is reported, and the report's outcome is not
                // checked.
                isAchivement3 = true;
                PlayersPrefData.SetBool(PlayersPrefData.isAchivement3, isAchivement3);
                unlockAchivement("ACHIEVEMENT_ID_OBSTACLES");
            }
        }
    }
    public void ShieldIncreament(int shield)
    {
        if (!isAchivement4)
        {
            collectShield = shield;
            PlayersPrefData.SetInt(PlayersPrefData.collectShield, collectShield);
            if (collectShield >= 40)
            {
                isAchivement4 = true;
                PlayersPrefData.SetBool(PlayersPrefData.isAchivement4, isAchivement4);
                unlockAchivement("ACHIEVEMENT_ID_SHIELD");
            }
        }
    }
    public void RocketIncreament(int rocket)
    {
        if (!isAchivement5)
        {
            useRocket = rocket;
            PlayersPrefData.SetInt(PlayersPrefData.useRocket, useRocket);
            if (useRocket >= 30)
            {
                isAchivement5 = true;
                PlayersPrefData.SetBool(PlayersPrefData.isAchivement5, isAchivement5);
                unlockAchivement("ACHIEVEMENT_ID_ROCKET");
            }
        }
    }
    public void TimePowerUpIncreament(int time)
    {
        if (!isAchivement6)
        {
            collecttimePowerup = time;
            PlayersPrefData.SetInt(PlayersPrefData.collecttimePowerup, collecttimePowerup);
            if (collecttimePowerup >= 40)
            {
                isAchivement6 = true;
                PlayersPrefData.SetBool(PlayersPrefData.isAchivement6, isAchivement6);
                unlockAchivement("ACHIEVEMENT_ID_TIME");
            }
        }
    }
    public void SaveMeCountIncreament(int saveme)
    {
        if (!isAchivement7)
        {
            savemecount = saveme;
            PlayersPrefData.SetInt(PlayersPrefData.savemecount, savemecount);
            if (savemecount >= 20)
            {
                isAchivement7 = true;
                PlayersPrefData.SetBool(PlayersPrefData.isAchivement7, isAchivement7);
                unlockAchivement("ACHIEVEMENT_ID_SAVEME");
            }
        }
    }
    public void CollectMagnetIncreament(int magnet)
    {
        if (!isAchivement8)
        {
            collectMagnet = magnet;
            PlayersPrefData.SetInt(PlayersPrefData.collectMagnet, collectMagnet);
            if (collectMagnet >= 50)
            {
                isAchivement8 = true;
                PlayersPrefData.SetBool(PlayersPrefData.isAchivement8, isAchivement8);
                unlockAchivement("ACHIEVEMENT_ID_MAGNET");
            }
        }
    }
    /// <summary>
    /// Reporting 100 percent progress is how Social unlocks a standard achievement. No connectivity
    /// or sign-in check is made here, and the callback ignores the result.
    /// </summary>
    public void unlockAchivement(string achievement)
    {
        Social.ReportProgress(achievement, 100.0, (bool success) =>
        {
        });
    }
    internal void DoPublicLoadScores()
    {
        // Asks for up to 20 public daily rows centred on the local player. The reply arrives
        // asynchronously and is passed to LoadUsersAndDisplay.
        PlayGamesPlatform.Instance.LoadScores("LEADERBOARD_ID", LeaderboardStart.PlayerCentered, 20, LeaderboardCollection.Public, LeaderboardTimeSpan.Daily, (LeaderboardScoreData data) =>
         {
             LoadUsersAndDisplay(data.Scores);
         });
    }
    //weekly
    internal void DoPublicLoadScoresWeekly()
    {
        // Same request as the daily one, but for the weekly time span.
        PlayGamesPlatform.Instance.LoadScores("LEADERBOARD_ID", LeaderboardStart.PlayerCentered, 20, LeaderboardCollection.Public, LeaderboardTimeSpan.Weekly, (LeaderboardScoreData data) =>
         {
             LoadUsersAndDisplayWeekly(data.Scores);
         });
    }

    internal void DoPublicLoadScoresAllTime()
    {
        // Same request again, for the all-time span. All three requests run in parallel, so their
        // replies can arrive in any order.
        PlayGamesPlatform.Instance.LoadScores("LEADERBOARD_ID", LeaderboardStart.PlayerCentered, 20, LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, (LeaderboardScoreData data) =>
        {
            LoadUsersAndDisplayAllTime(data.Scores);
        });
    }

    internal void LoadUsersAndDisplay(IScore[] scores)
    {
        // An empty reply returns here before the list is replaced, so the daily list keeps its
        // seeded or previous entries.
        if (scores.Length <= 0)
        {
            return;
        }
        List<string> userIds = new List<string>();
        // The list is replaced before LoadUsers answers, so a UI refresh in between sees an empty
        // daily list.
        allplayersDaily = new List<LeaderboardPlayer>();
        foreach (var score in scores)
        {
            userIds.Add(score.userID);
        }
        // Profiles arrive asynchronously and are matched back to scores by id. A score with no
        // matching profile is skipped, so the list can end up shorter than the reply, with ranks
        // taken from score.rank.
        PlayGamesPlatform.Instance.LoadUsers(userIds.ToArray(), (users) =>
        {
            foreach (IScore score in scores)
            {

                IUserProfile user = FindUser(users, score.userID);
                if (user == null)
                {
                    continue;
                }
                print(user.id + "--" + user.userName + "---" + user.isFriend);
                var p = new LeaderboardPlayer();
                p.playername = user.userName;
                p.playerscore = score.formattedValue;
                playerTexture = user.image;
                // A coroutine is started for every matched score, each receiving the whole users
                // array. With 20 matches, 20 coroutines repeat the same image copy ten seconds
                // later.
                StartCoroutine(UsersLoadedCallback(users));

                // The profile image may still be loading at this point, which is why the delayed
                // coroutine copies it again.
                p.playerImage = user.image;
                p.rank = score.rank + "";
                allplayersDaily.Add(p);
            }
            // The UI is refreshed once, after every score has been processed.
            GameManager.SharedInstance.assignLeaderboardtoUI();
        });
    }
    //weekly
    internal void LoadUsersAndDisplayWeekly(IScore[] scores)
    {
        List<string> userIds = new List<string>();
        // Unlike the daily path, there is no early return for an empty reply, so an empty reply
        // ends with an empty weekly list.
        allplayersWeekly = new List<LeaderboardPlayer>();
        foreach (var score in scores)
        {
            userIds.Add(score.userID);
        }
        PlayGamesPlatform.Instance.LoadUsers(userIds.ToArray(), (users) =>
        {
            foreach (IScore score in scores)
            {

                IUserProfile user = FindUser(users, score.userID);
                if (user == null)
                {
                    continue;
                }
                print(user.id + "--Weekly--" + user.userName + "---" + user.isFriend);
                var p = new LeaderboardPlayer();
                p.playername = user.userName;
                p.playerscore = score.formattedValue;
                playerTexture = user.image;
                StartCoroutine(UsersLoadedCallbackWeekly(users));

                p.playerImage = user.image;
                p.rank = score.rank + "";
                allplayersWeekly.Add(p);
            }
            // Weekly counterpart of the daily refresh.
            GameManager.SharedInstance.assignLeaderboardtoUIWeekly();
        });
    }
    internal void LoadUsersAndDisplayAllTime(IScore[] scores)
    {
        List<string> userIds = new List<string>();
        // Same flow as the weekly path, filling the all-time list.
        allplayersAllTime = new List<LeaderboardPlayer>();
        foreach (var score in scores)
        {
            userIds.Add(score.userID);
        }
        PlayGamesPlatform.Instance.LoadUsers(userIds.ToArray(), (users) =>
        {
            foreach (IScore score in scores)
            {

                IUserProfile user = FindUser(users, score.userID);
                if (user == null)
                {
                    continue;
                }
                var p = new LeaderboardPlayer();
                print(user.id + "--Monthly--" + user.userName + "---" + user.isFriend);
                p.playername = user.userName;
                p.playerscore = score.formattedValue;
                playerTexture = user.image;
                StartCoroutine(UsersLoadedCallbackAllTime(users));

                p.playerImage = user.image;
                p.rank = score.rank + "";
                allplayersAllTime.Add(p);
            }
            GameManager.SharedInstance.assignLeaderboardtoUIAllTime();
        });
    }
    IEnumerator UsersLoadedCallback(IUserProfile[] users)
    {
        // The ten-second wait gives profile images time to load before they are copied.
        yield return new WaitForSeconds(10f);
        loadedUsers = users;
        // Copies images by position, which assumes users[i] belongs to list entry i. This holds
        // only when every profile matched and came back in score order. The list needs at least as
        // many entries as users.
        for (int i = 0; i < loadedUsers.Length; i++)
        {
            playerTexture = loadedUsers[i].image;
            allplayersDaily[i].playerImage = loadedUsers[i].image;
        }
        GameManager.SharedInstance.assignLeaderboardtoUI();
    }
    IEnumerator UsersLoadedCallbackAllTime(IUserProfile[] users)
    {
        // Same delayed copy as the daily coroutine, targeting the all-time list.
        yield return new WaitForSeconds(10f);
        loadedUsersAllTime = users;
        for (int i = 0; i < loadedUsersAllTime.Length; i++)
        {
            playerTexture = loadedUsersAllTime[i].image;
            allplayersAllTime[i].playerImage = loadedUsersAllTime[i].image;
        }
        GameManager.SharedInstance.assignLeaderboardtoUIAllTime();
    }
    IEnumerator UsersLoadedCallbackWeekly(IUserProfile[] users)
    {
        // Same delayed copy again, targeting the weekly list.
        yield return new WaitForSeconds(10f);
        loadedUsersWeekly = users;
        for (int i = 0; i < loadedUsersWeekly.Length; i++)
        {
            playerTexture = loadedUsersWeekly[i].image;
            allplayersWeekly[i].playerImage = loadedUsersWeekly[i].image;
        }
        GameManager.SharedInstance.assignLeaderboardtoUIWeekly();
    }
    /// <summary>
    /// A linear search that returns the first profile whose id matches, or null if none does. With
    /// at most 20 rows, the repeated scans stay small.
    /// </summary>
    IUserProfile FindUser(IUserProfile[] users, string userid)
    {
        foreach (IUserProfile user in users)
        {
            if (user.id == userid)
            {
                return user;
            }

        }
        return null;
    }
    public void showLeaderboard()
    {
        // Requests are made only while online and signed in; otherwise nothing happens and the
        // lists keep their current contents.
        if (Application.internetReachability != NetworkReachability.NotReachable && Social.localUser.authenticated)
        {
            DoPublicLoadScores();
            DoPublicLoadScoresWeekly();
            DoPublicLoadScoresAllTime();
        }
        else
        {
        }
    }
    public void showAchievements()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (Social.localUser.authenticated)
            {
                Social.ShowAchievementsUI();
            }
            else
            {
                // When not signed in, this tries to authenticate and, on success, calls itself
                // again to open the achievements UI. A failed sign-in shows nothing.
                Social.localUser.Authenticate((bool success) =>
                {
                    if (success)
                    {
                        showAchievements();
                    }
                    else
                    {
                    }
                });
            }
        }
    }



    public void afterLogin()
    {

    }

    public void afterloginfailed()
    {

    }


    /// <summary>
    /// Crops the top-left w by h pixels of sourceTex into a circle, making every pixel outside the
    /// circle transparent. colors[i] lines up with (col, row) only if the source is exactly w
    /// pixels wide and at least h tall.
    /// </summary>
    Texture2D CalculateTexture(int h, int w, float r, float cx, float cy, Texture2D sourceTex)
    {
        Color[] colors = sourceTex.GetPixels(0, 0, sourceTex.width, sourceTex.height);
        // Texture2D takes width then height, so h is used as the width here. With the defaults h
        // equals w, so the order makes no difference.
        Texture2D finalTexture = new Texture2D(h, w);

        for (int i = 0; i < h * w; ++i)
        {
            // i / w is already integer division, so row is i divided by w and col is the
            // remainder. For example, with w 96, i 200 gives row 2 and col 8.
            int row = Mathf.FloorToInt(i / w);
            int col = Mathf.FloorToInt(i - (row * w));

            // A pixel is kept when its squared distance from (cx, cy) is at most r squared. With
            // the defaults, (col 0, row 47) gives 2025 + 0.09 = 2025.09, which is within 2256.25,
            // so it stays. The corner (0, 0) gives 2025 + 2237.29 = 4262.29, so it becomes clear.
            if (r * r >= ((col - cx) * (col - cx) + (row - cy) * (row - cy)))
            {
                finalTexture.SetPixel(col, row, colors[i]);
            }
            else
            {
                finalTexture.SetPixel(col, row, Color.clear);
            }
        }
        // Apply uploads the SetPixel changes to the GPU; without it the texture would not show the
        // mask.
        finalTexture.Apply();

        return finalTexture;
    }
    IEnumerator loadTextre(string url)
    {
        // Downloads the image at url, waits for the request to finish, then masks it into a circle
        // using the current h, w, r, cx and cy.
        WWW www = new WWW(url);
        yield return www;
        newTexture = www.texture;
        playerTexture = CalculateTexture(h, w, r, cx, cy, newTexture);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
