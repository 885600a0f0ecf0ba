namespace LargeAddressAware
{
	/// <summary>
	/// The window's view. Saved as a byte in the settings file.
	/// </summary>
	public enum AppMode
	{
		Basic,
		Intermediate,
		Advanced
	}
}
