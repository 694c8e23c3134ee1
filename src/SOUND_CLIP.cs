/// <summary>
/// The effects MySound plays, one clip each.
/// </summary>
public enum SOUND_CLIP
{
	BUTTON_CLICK,
	LOSE
}
