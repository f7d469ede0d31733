/*
 * Supplies the locale identifiers the OPC server offers: the system-default locale, then Windows
 * language IDs for neutral, English and Russian variants, each built from a primary language code
 * and a sublanguage code.
 */
using FenlaVio.Opc.Hard;

namespace FenlaVio.Opc.Hard
{
	public partial class OpcServerHlp
	{
		/// <summary>
		/// Must equal the number of slots GetLocales fills, 0 through 20; a smaller value makes the
		/// later assignments throw IndexOutOfRangeException.
		/// </summary>
		private const int OPCHARD_LOCALE_COUNT = 21;

		private const int LOCALE_SYSTEM_DEFAULT = 0x0800;

		private const int LANG_NEUTRAL = 0x00;
		private const int LANG_ENGLISH = 0x09;
		private const int LANG_RUSSIAN = 0x19;

		private const int SUBLANG_NEUTRAL = 0x00;
		private const int SUBLANG_DEFAULT = 0x01;
		private const int SUBLANG_SYS_DEFAULT = 0x02;
		private const int SUBLANG_ENGLISH_US = 0x01;
		private const int SUBLANG_ENGLISH_UK = 0x02;
		private const int SUBLANG_ENGLISH_AUS = 0x03;
		private const int SUBLANG_ENGLISH_CAN = 0x04;
		private const int SUBLANG_ENGLISH_NZ = 0x05;
		private const int SUBLANG_ENGLISH_EIRE = 0x06;
		private const int SUBLANG_ENGLISH_SOUTH_AFRICA = 0x07;
		private const int SUBLANG_ENGLISH_JAMAICA = 0x08;
		private const int SUBLANG_ENGLISH_CARIBBEAN = 0x09;
		private const int SUBLANG_ENGLISH_BELIZE = 0x0a;
		private const int SUBLANG_ENGLISH_TRINIDAD = 0x0b;
		private const int SUBLANG_ENGLISH_ZIMBABWE = 0x0c;
		private const int SUBLANG_ENGLISH_PHILIPPINES = 0x0d;
		private const int SUBLANG_RUSSIAN_MOLDAVIA = 0x02;

		/// <summary>
		/// Packs the sublanguage into bit 10 and above and the primary language into the low 10
		/// bits; for example, English US gives (0x01 &lt;&lt; 10) | 0x09 = 0x409, and Russian
		/// default gives 0x419.
		/// </summary>
		private static int MAKELANGID( int primary, int sub )
		{
			return ( sub << 10 ) | primary;
		}

		public static int GetDefaultLocale()
		{
			// Same value that GetLocales puts in slot 0.
			return LOCALE_SYSTEM_DEFAULT;
		}

		public static int[] GetLocales()
		{
			// Slot order is fixed, so the system default always comes first.
			int[] locales = new int[OPCHARD_LOCALE_COUNT];
			locales.Initialize();

			locales[0] = LOCALE_SYSTEM_DEFAULT;
			// Neutral with neutral yields 0. Sublanguage codes repeat across languages (0x02 is UK
			// English, system default and Moldavian Russian), so only the primary language keeps
			// these entries distinct.
			locales[1] = MAKELANGID( LANG_NEUTRAL, SUBLANG_NEUTRAL );
			locales[2] = MAKELANGID( LANG_NEUTRAL, SUBLANG_DEFAULT );
			locales[3] = MAKELANGID( LANG_NEUTRAL, SUBLANG_SYS_DEFAULT );
			locales[4] = MAKELANGID( LANG_ENGLISH, SUBLANG_NEUTRAL );
			locales[5] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_US );
			locales[6] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_UK );
			locales[7] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_AUS );
			locales[8] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_CAN );
			locales[9] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_NZ );
			locales[10] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_EIRE );
			locales[11] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_SOUTH_AFRICA );
			locales[12] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_JAMAICA );
			locales[13] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_CARIBBEAN );
			locales[14] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_BELIZE );
			locales[15] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_TRINIDAD );
			locales[16] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_ZIMBABWE );
			locales[17] = MAKELANGID( LANG_ENGLISH, SUBLANG_ENGLISH_PHILIPPINES );
			locales[18] = MAKELANGID( LANG_RUSSIAN, SUBLANG_NEUTRAL );
			locales[19] = MAKELANGID( LANG_RUSSIAN, SUBLANG_DEFAULT );
			locales[20] = MAKELANGID( LANG_RUSSIAN, SUBLANG_RUSSIAN_MOLDAVIA );

			return locales;
		}
	}
}
