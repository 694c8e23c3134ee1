/// <summary>
/// The sound effects button of the settings screen.
/// </summary>
public class SoundButton : ToggleButton
{
	public static SoundButton SharedInstance;

	new void Awake()
	{
		base.Awake ();
		SharedInstance = this;
		setSoundButtonTexture (PlayersPrefData.GetBool (PlayersPrefData.soundStatus, true));
	}

	public void setSoundButtonTexture(bool on)
	{
		Show (on);
	}
}
