namespace LandaNia.Logic
{
	/// <summary>
	/// This delegate is called when the recipients have all been processed.
	/// </summary>
	public delegate void SendingFinishedDelegate(object sender, SendingFinishedEventArgs e);
}
