/// <summary>
/// The inverted-controls button of the settings screen.
/// </summary>
public class ReverseControls : ToggleButton
{
	public static ReverseControls SharedInstance;

	new void Awake()
	{
		base.Awake ();
		SharedInstance = this;
		setInverseButtonTexture (PlayersPrefData.GetBool (PlayersPrefData.isInversed, false));
	}

	public void setInverseButtonTexture(bool on)
	{
		Show (on);
	}
}
