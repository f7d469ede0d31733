namespace FenlaVio.Library
{
	/// <summary>
	/// HRESULT-ы, возвращаемые OPC клиентам (коды ошибок спецификации OPC)
	/// </summary>
	public class ResultCode
	{
		public const int S_OK = 0;
		public const int E_FAIL = unchecked((int)0x80004005);
		public const int E_INVALIDHANDLE = unchecked((int)0xC0040001);
		public const int E_BADRIGHTS = unchecked((int)0xC0040006);
		public const int E_UNKNOWNITEMID = unchecked((int)0xC0040007);
		public const int E_INVALIDITEMID = unchecked((int)0xC0040008);
	}
}
