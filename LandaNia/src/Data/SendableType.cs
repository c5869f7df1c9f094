namespace LandaNia.Data
{
	/// <summary>
	/// Has no explicit values, so Mail is zero; Unknown marks no type yet.
	/// </summary>
	public enum SendableType
	{
		Mail,
		Fax,
		Letter,
		Unknown
	}
}
