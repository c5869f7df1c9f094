namespace LandaNia.Data.LogFiles
{
	/// <summary>
	/// This event is called before a message is written to the log. The programmer can also cancel the writing.
	/// </summary>
	public delegate void MessageAddedDelegate(object sender, MessageAddedEventArgs e);
}
