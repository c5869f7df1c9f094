namespace LandaNia.Data
{
	/// <summary>
	/// Has no explicit values, so Mail is zero.
	/// </summary>
	public enum SendableType
	{
		Mail,
		Fax,
		Letter
	}
}
