namespace LandaNia.Data.LogFiles
{
	/// <summary>
	/// This emun defines what type of message we're dealing with.
	/// </summary>
	public enum MessageType
	{
		/// <summary>
		/// Starts at 1, so a zero value is neither member.
		/// </summary>
		Normal = 1,
		Warning
	}
}
