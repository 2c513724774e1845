using System;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace Pellavo.Data.Rules
{
	/// <summary>
	/// Helper class for generating version 3 and version 5 GUIDs.
	/// </summary>
	public static class GuidUtility
	{
	    /// <summary>
	    /// Well known namespace for fully-qualified domain names (FQDNs).
	    /// </summary>
		public static readonly Guid DnsNamespace = new Guid("6ba7b810-9dad-11d1-80b4-00c04fd430c8"); 
      
	    /// <summary>
	    /// Well known namespace for URLs.
	    /// </summary>
		public static readonly Guid UrlNamespace = new Guid("6ba7b811-9dad-11d1-80b4-00c04fd430c8");

	    /// <summary>
	    /// Well known namespace for ISO Object IDs.
	    /// </summary>
		public static readonly Guid IsoOidNamespace = new Guid("6ba7b812-9dad-11d1-80b4-00c04fd430c8");

		/// <summary>
		/// Create a type 5 GUID. 
		/// </summary>
		/// <param name="namespaceId">The Guid namespace.</param>
		/// <param name="name">The name string.</param>
		/// <returns>The type 5 Guid.</returns>
		public static Guid Create(Guid namespaceId, string name)
		{
			// Version 5 (SHA-1) is the default; the same namespace and name always give the same
			// GUID.
			return Create(namespaceId, name, 5);
		}

		/// <summary>
		/// Create a type 3 or type 5 GUID. 
		/// </summary>
		/// <param name="namespaceId">The Guid namespace.</param>
		/// <param name="name">The name string.</param>
		/// <param name="version">The GUID type (3= md5, 5=sha1)</param>
		/// <returns>The Guid of the given type.</returns>
		public static Guid Create(Guid namespaceId, string name, int version)
		{
		    if (name == null)
				throw new ArgumentNullException("name");

			if (version != 3 && version != 5)
				throw new ArgumentOutOfRangeException("version", "Only GUID versions 3 and 5 are supported.");

			// convert the name to a sequence of octets (as defined
			// by the standard or conventions of its namespace) (step 3)
			// ASSUME: UTF-8 encoding is always appropriate
			byte[] nameBytes = Encoding.UTF8.GetBytes(name);

			// convert the namespace UUID to network order (step 3)
			byte[] namespaceBytes  = namespaceId.ToByteArray();
			// ToByteArray puts the first three fields little-endian. The swap makes the bytes
			// big-endian before hashing, so results match other implementations of name-based
			// UUIDs.
			SwapByteOrder(namespaceBytes);

			// comput the hash of the namespace ID concatenated with the name (step 4)
			byte[] hash;
			using(HashAlgorithm algorithm = version == 3 ? MD5.Create() as HashAlgorithm : SHA1.Create() as HashAlgorithm) 
			{                
				algorithm.TransformBlock(namespaceBytes, 0, namespaceBytes.Length, null, 0);
				algorithm.TransformFinalBlock(nameBytes, 0, nameBytes.Length);				
				hash = algorithm.Hash;
			}

			// most bytes from the hash are copied straight to the bytes of the new GUID (steps 5-7, 9, 11-12)
			byte[] newGuid = new byte[16];
			// Only the first 16 bytes are kept: SHA-1 gives 20 and MD5 exactly 16.
			Array.Copy(hash, 0, newGuid, 0, 16);

			// set the four most significant bits (bits 12 through 15) of the
			// time_hi_and_version field to the appropriate 4-bit version number
			// from Section 4.1.3 (step 8)
			newGuid[6] = (byte)((newGuid[6] & 0x0F) | (version << 4));

			// set the two most significant bits (bits 6 and 7) of the
			// clock_seq_hi_and_reserved to zero and one, respectively (step 10)
			newGuid[8] = (byte) ((newGuid[8] & 0x3F) | 0x80); 

			// convert the resulting UUID to local byte order (step 13)
			SwapByteOrder(newGuid);
			return new Guid(newGuid);
		}

		/// <summary>
		/// The RFCs call for a byte swap to translate the values
		/// to a network stream octet ordering (big endian)
		/// </summary>
		/// <param name="guid">The GUID to swap.</param>
		internal static void SwapByteOrder(byte[] guid)
		{
			// Reverses the 4-byte first field and the two 2-byte fields; the last 8 bytes keep
			// their order. The swap is its own inverse.
			SwapBytes(guid, 0, 3);
			SwapBytes(guid, 1, 2);
			SwapBytes(guid, 4, 5);
			SwapBytes(guid, 6, 7);
		}

		/// <summary>
		/// Swap the contents of two bytes at two index positions
		/// in the array.
		/// </summary>
		/// <param name="guid">The array to swap.</param>
		/// <param name="left">The left index.</param>
		/// <param name="right">The right index.</param>
		private static void SwapBytes(byte[] guid, int left, int right)
		{
			byte temp = guid[left];
			guid[left] = guid[right];
			guid[right] = temp;
		}
	}
}
