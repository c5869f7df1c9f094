namespace LandaNia.Logic
{
	/// <summary>
	/// This event is called before a Recipient object is parsed.
	/// </summary>
	public delegate void BeginRecipientProcessingDelegate(object sender, BeginRecipientProcessingEventArgs e);
}
