/// <summary>
/// The music button of the settings screen.
/// </summary>
public class MusicButton : ToggleButton
{
	public static MusicButton SharedInstance;

	new void Awake()
	{
		base.Awake ();
		SharedInstance = this;
		setSoundButtonTexture (PlayersPrefData.GetBool (PlayersPrefData.musicStatus, true));
	}

	public void setSoundButtonTexture(bool on)
	{
		Show (on);
	}
}
