/// <summary>
/// A plain holder, not a component, for the five values FileIO.OptionLoad reads.
/// </summary>
public class _Option {
	public float musicVolume;
	public float soundVolume;
	public float reelPosX;
	public float reelPosY;
	public bool vibration;
}
