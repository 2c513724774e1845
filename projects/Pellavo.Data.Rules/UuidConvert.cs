using System;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Checks and normalises the UUID keys of collections, objects and items.
	/// </summary>
	public static class UuidConvert
	{
		/// <summary>
		/// True when the text is a UUID.
		/// </summary>
		public static bool IsValid(string uuid)
		{
			Guid guid;
			return Guid.TryParse(uuid, out guid);
		}

		/// <summary>
		/// The UUID written as a key: 36 lower-case characters with hyphens. Text that is no UUID is
		/// returned unchanged.
		/// </summary>
		public static string ToUuidKey(string uuid)
		{
			Guid guid;
			return Guid.TryParse(uuid, out guid) ? guid.ToString("D") : uuid;
		}
	}
}
