/*
 * Shared profile marker strings, and single-bit section flags from 1 to 32 with ProfileNone as
 * zero.
 */
namespace DORTATIA.Profile {
	public static class ProfileConstants {
		public const string EmptyString = "empty";
		public const string SystemGamerId = "system";
		public const string NoGuild = "noguild";

		public const int ProfileNone = 0;
		/// <summary>
		/// The flags combine with OR; for example heroes and relics together give 4 | 8 = 12.
		/// </summary>
		public const int ProfileCurrencies = 1<< 0;
		public const int ProfileCatalysts = 1 << 1;
		public const int ProfileHeroes = 1 << 2;
		public const int ProfileRelics = 1 << 3;
		public const int ProfileScrolls = 1 << 4;
		public const int ProfileCrafting = 1 << 5;
	}
}
