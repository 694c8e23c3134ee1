using UnityEngine;

/// <summary>
/// Three missions at a time: a score in one run, rockets used and shields used. Their level is kept
/// in "MissionLevel" and the targets grow with it. When all three are done the player is paid and
/// the next three are set.
/// </summary>
public class MissionAll : MonoBehaviour
{
	public static MissionAll SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}

	int Level { get { return PlayerPrefs.GetInt ("MissionLevel"); } }

	int Target(int mission)
	{
		return mission == 1 ? 500 * (Level + 1) : 2 * (Level + 1);
	}

	/// <summary>Progress since the missions were set: the run's score, or rockets and shields used since then.</summary>
	int Progress(int mission)
	{
		GooglePlayIntegration gp = GooglePlayIntegration.SharedInstance;
		if (mission == 1) {
			return PlayerPrefs.GetInt ("CurrentScore");
		}
		int used = mission == 2 ? gp.useRocket : gp.collectShield;
		return used - PlayerPrefs.GetInt ("MissionBase" + mission);
	}

	bool Done(int mission)
	{
		return PlayerPrefs.GetInt ("MissionDone" + mission) == 1;
	}

	string Describe(int mission)
	{
		if (mission == 1) {
			return "Score " + Target (1) + " points in one run";
		}
		return (mission == 2 ? "Use " + Target (2) + " rockets" : "Use " + Target (3) + " shields");
	}

	string State(int mission)
	{
		return Done (mission) ? "Done" : Mathf.Min (Progress (mission), Target (mission)) + "/" + Target (mission);
	}

	public void assingtext()
	{
		GameManager gm = GameManager.SharedInstance;
		DisplayLanguage.Set (gm.mission1text, Describe (1));
		DisplayLanguage.Set (gm.mission2text, Describe (2));
		DisplayLanguage.Set (gm.mission3text, Describe (3));
		DisplayLanguage.Set (gm.mission1, State (1));
		DisplayLanguage.Set (gm.mission2, State (2));
		DisplayLanguage.Set (gm.mission3, State (3));
	}

	public void assignMissions()
	{
		GameManager gm = GameManager.SharedInstance;
		DisplayLanguage.Set (gm.pmission1text, Describe (1) + ": " + State (1));
		DisplayLanguage.Set (gm.pmission2text, Describe (2) + ": " + State (2));
		DisplayLanguage.Set (gm.pmission3text, Describe (3) + ": " + State (3));
		DisplayLanguage.Set (gm.emission1text, Describe (1) + ": " + State (1));
		DisplayLanguage.Set (gm.emission2text, Describe (2) + ": " + State (2));
		DisplayLanguage.Set (gm.emission3text, Describe (3) + ": " + State (3));
	}

	public void UpdateLeftMission()
	{
		GameManager gm = GameManager.SharedInstance;
		DisplayLanguage.Set (gm.mission1left, Left (1));
		DisplayLanguage.Set (gm.mission2left, Left (2));
		DisplayLanguage.Set (gm.mission3left, Left (3));
	}

	string Left(int mission)
	{
		return Done (mission) ? "Done" : (Target (mission) - Mathf.Min (Progress (mission), Target (mission))) + " left";
	}

	/// <summary>A mission not marked done yet that has reached its target.</summary>
	bool Reached(int mission)
	{
		return !Done (mission) && Progress (mission) >= Target (mission);
	}

	public bool newMissionComplete()
	{
		return Reached (1) || Reached (2) || Reached (3);
	}

	public void checkforallmissionComplete()
	{
		for (int m = 1; m <= 3; m++) {
			if (Reached (m)) {
				PlayerPrefs.SetInt ("MissionDone" + m, 1);
			}
		}
		if (Done (1) && Done (2) && Done (3)) {
			GameManager.SharedInstance.updateCoins (100 * (Level + 1));
			PlayerPrefs.SetInt ("MissionLevel", Level + 1);
			for (int m = 1; m <= 3; m++) {
				PlayerPrefs.SetInt ("MissionDone" + m, 0);
			}
			PlayerPrefs.SetInt ("MissionBase2", GooglePlayIntegration.SharedInstance.useRocket);
			PlayerPrefs.SetInt ("MissionBase3", GooglePlayIntegration.SharedInstance.collectShield);
		}
		assingtext ();
		assignMissions ();
	}
}
