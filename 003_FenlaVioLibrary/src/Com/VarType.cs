namespace FenlaVio.Library.Com
{
	/// <summary>
	/// COM VARENUM: тип значения VARIANT
	/// </summary>
	public enum VarType : short
	{
		VT_EMPTY = 0,
		VT_I2 = 2,
		VT_BSTR = 8,
		VT_BOOL = 11
	}
}
