namespace Torleria.Opc.Vkt7
{
	/// <summary>
	/// KindOfItem.
	/// </summary>
	public enum KindOfItem
	{
		/// <summary>
		/// The first member, so it is the default value of the enum.
		/// </summary>
		UNKNOWN,
		ITEM,
		GROUP
	}
}
