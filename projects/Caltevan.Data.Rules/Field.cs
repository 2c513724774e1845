using System;
using System.Data;

namespace Caltevan.Data.Rules
{
	/// <summary>
	/// Summary description for Field.
	/// </summary>
	public sealed class Field
	{
		//
		// Constructors:
		//
		private Field()
		{
		}

		//
		// HasValue(object o)
		// 
		// Parameters:	o - An object passed in for subsequent logic testing
		//
		// Returns:		boolean - true if o contains business value(s), false if o is null, empty or DBNull.Value.
		//
		// Explanation: Calling HasValue tests whether the object o is null, DBNull.Value
		//				or a string made only of whitespace.
		//
		public static bool HasValue(Object o)
		{
			try
			{
				// Test for Nothing or NULL by bypassing DBNull and empty strings
				if (o == null || Convert.IsDBNull(o))
				{
					return false;
				}

				if (o.ToString().Trim().Length == 0)
				{
					return false;
				}

				// Object contains something
				return true;
			}

			// Conversion failed to check for value
			catch
			{
				return false;
			}
		}

		//
		// HasChanged(object o1, object o2) 
		//
		// Parameters:	o1 - An object passed in for subsequent logic testing (first)
		//				o2 - An object passed in for subsequent logic testing (second)
		//
		// Returns:		boolean - true if only one of o1 and o2 is DBNull.Value or if their strings are not the same, false if strings are the same case-insensitive.
		//
		// Explanation: Calling HasChanged the DBNull values are eliminated, and strings are converted
		//				and compared in a case-insensitive comparison.
		//				This allows quick change determinations without text or number editing issues.
		//
		public static bool HasChanged(Object o1, Object o2)
		{
			bool bchg = false;

			try
			{
				// Test for conversion to null or DBNull
				if (Convert.IsDBNull(o1))
				{
					if (!Convert.IsDBNull(o2))
					{
						bchg = true;
					}
				}
				else if (Convert.IsDBNull(o2))
				{
					bchg = true;
				}
				else if (o1 == null || o2 == null)
				{
					bchg = o1 != o2;
				}
				else if (string.Compare(o1.ToString(), o2.ToString(), true) != 0)
				{
					bchg = true;
				}
			}

			// Probably type conversion failure of null to string or vice versa
			catch
			{
			}

			return bchg;
		}


		//
		// HasChanged(DataRow rw, DataColumn c) 
		//
		// Parameters:	rw - A reference to a data row with a data relation to a data column
		//				c - A reference to a data column that may or may not have changed value
		//
		// Returns:		boolean - true if data row with data column contains new values or if new, false otherwise.
		//
		// Explanation: Calling HasChanged the DBNull values are eliminated, and strings are converted
		//				and compared in a case-insensitive comparison.
		//				This allows quick change determinations without text or number editing issues.
		//
		public static bool HasChanged(DataRow rw, DataColumn c)
		{
			// Edits have occurred if only one version of the data value exists, or current, if if there are two versions, original and current, the new value is different from the original (don't worry about whether it's actually later than it was...)
			return !rw.HasVersion(DataRowVersion.Original) || !rw.HasVersion(DataRowVersion.Current) || HasChanged(rw[c, DataRowVersion.Current], rw[c, DataRowVersion.Original]);
		}


		//
		// OriginalValue(DataRow rw, DataColumn c, object defaultValue) 
		//
		// Parameters:	rw - A reference to a data row with a data relation to a data column
		//				c - A reference to a data column that may or may not have changed value
		//				defaultValue - A supplied value to use if the a previous value does not exist.
		//
		// Returns:		object - The original value from a data row and data column, or the default value if no original value exists.
		//
		// Explanation: Calling OriginalValue lets the caller determine what the previous value of a data column was
		//				before any edits, even back to the time of the data set's creation or load.  If there are no
		//				antecedent values, a default value is used instead.
		//
		public static Object OriginalValue(DataRow rw, DataColumn c, object defaultValue)
		{
			// Return the original version if one exists
			if (rw.HasVersion(DataRowVersion.Original))
			{
				// Reading the Original version works for deleted rows too, so old values stay
				// available after a delete.
				return rw[c, DataRowVersion.Original];
			}

			return defaultValue;
		}


		//
		// ToString(object o) 
		//
		// Parameters:	o - An object passed in for subsequent logic conversion
		//
		// Returns:		string - A trimmed string of any data values including particular business rule conversions, string.Empty if null or convesion fails
		//
		// Explanation: Calling ToString converts any object/datum to a string and allows specific business
		//				rules to intervene in the conversion.  Typically this includes ensuring that no whitespace is
		//				accidentally present at the beginning and end of the text data.
		//
		public static string ToString(Object o)
		{
			try
			{
				// Test for Nothing or NULL by bypassing the DBNull convert
				if (o == null || Convert.IsDBNull(o))
				{
					return string.Empty;
				}

				return o.ToString().Trim();
			}

			// No conversion
			catch
			{
				return string.Empty;
			}
		}


		//
		// ToString(object o, string format) 
		//
		// Parameters:	o - An object passed in for subsequent formatted string conversion
		//				format - A formatting string understood by the format provider
		//
		// Returns:		string - A formatted string of any data values including particular business rule conversions, string.Empty if null or convesion fails
		//
		// Explanation: Calling ToString converts any object/datum to a string and allows specific business
		//				rules to intervene in the conversion.  Typically this includes ensuring that no whitespace is
		//				accidentally present at the beginning and end of the text data.  This version allows a
		//				format string to be interpreted by the system's default format provider
		//
		public static string ToString(Object o, string format)
		{
			try
			{
				// Test for Nothing or NULL by bypassing the DBNull convert
				if (o == null || Convert.IsDBNull(o))
				{
					return string.Empty;
				}

				// Only decimal, float, double and DateTime use the format; other types, integers
				// included, ignore it and are trimmed.
				if (o is decimal)
				{
					return ((decimal)o).ToString(format);
				}
				else if (o is float)
				{
					return ((float)o).ToString(format);
				}
				else if (o is double)
				{
					return ((double)o).ToString(format);
				}
				else if (o is DateTime)
				{
					return ((DateTime)o).ToString(format);
				}

				// An unknown type falls back to trimmed ToString, so formats like "N2" have no
				// effect on int values.
				return o.ToString().Trim();
			}

			// No conversion
			catch
			{
				return string.Empty;
			}
		}


		//
		// ToString(object o, IFormatProvider provider) 
		//
		// Parameters:	o - An object passed in for subsequent formatted string conversionn
		//				provider - A reference to a culture-specific format provider
		//
		// Returns:		string - A formatted string of any data values including particular business rule conversions, string.Empty if null or convesion fails
		//
		// Explanation: Calling ToString converts any object/datum to a string and allows specific business
		//				rules to intervene in the conversion.  Typically this includes ensuring that no whitespace is
		//				accidentally present at the beginning and end of the text data.  This version allows formatting
		//				to be performed by the caller's specific IFormatProvider implementation.
		//
		public static string ToString(Object o, IFormatProvider provider)
		{
			try
			{
				// Test for Nothing or NULL by bypassing the DBNull convert
				if (o == null || Convert.IsDBNull(o))
				{
					return string.Empty;
				}

				if (o is decimal)
				{
					return ((decimal)o).ToString(provider);
				}
				else if (o is float)
				{
					return ((float)o).ToString(provider);
				}
				else if (o is double)
				{
					return ((double)o).ToString(provider);
				}
				else if (o is DateTime)
				{
					return ((DateTime)o).ToString(provider);
				}

				return o.ToString().Trim();
			}

			// No conversion
			catch
			{
				return string.Empty;
			}
		}


		//
		// ToString(object o, string format, IFormatProvider provider) 
		//
		// Parameters:	o - An object passed in for subsequent formatted string conversion
		//				format - A formatting string understood by the format provider
		//				provider - A reference to a culture-specific format provider
		//
		// Returns:		string - A formatted string of any data values including particular business rule conversions, string.Empty if null or convesion fails
		//
		// Explanation: Calling ToString converts any object/datum to a string and allows specific business
		//				rules to intervene in the conversion.  Typically this includes ensuring that no whitespace is
		//				accidentally present at the beginning and end of the text data.  This version allows formatting
		//				to be performed by the caller's specified IFormatProvider implementation and a separate format string.
		//
		public static string ToString(Object o, string format, IFormatProvider provider)
		{
			try
			{
				// Test for Nothing or NULL by bypassing the DBNull convert
				if (o == null || Convert.IsDBNull(o))
				{
					return string.Empty;
				}

				if (o is decimal)
				{
					return ((decimal)o).ToString(format, provider);
				}
				else if (o is float)
				{
					return ((float)o).ToString(format, provider);
				}
				else if (o is double)
				{
					return ((double)o).ToString(format, provider);
				}
				else if (o is DateTime)
				{
					return ((DateTime)o).ToString(format, provider);
				}

				return o.ToString().Trim();
			}

			// No conversion
			catch
			{
				return string.Empty;
			}
		}


		//
		// ToValue(object o) 
		//
		// Parameters:	o - An object passed in for subsequent datasource compatible conversion
		//
		// Returns:		null - If object is null or DBNull
		//				object - The object unchanged otherwise
		//
		// Explanation: Calling ToValue converts DBNull values to null and passes all other
		//				values through unchanged.
		//
		public static object ToValue(object o)
		{
			// Test for Nothing or NULL by bypassing the DBNull convert
			if (o == null || Convert.IsDBNull(o))
			{
				return null;
			}

			return o;
		}

		//
		// LikeValue(object val) 
		//
		// Parameters:	val - An object passed in for subsequent string conversion
		//
		// Returns:		object - An object containing a string converted to a SQL LIKE match syntax if the object value is convertible to string
		//
		// Explanation: Calling LikeValue converts the incoming object into a SQL LIKE-enabled string value
		//				by appending the LIKE wildcard token (percent sign) to the end of the incoming string object.
		//				A trailing '|' suppresses the wildcard and is removed instead.
		//
		public static object LikeValue(object val)
		{
			// Null, DBNull and blank values are returned unchanged, so no bare "%" pattern is
			// produced.
			if (!Field.HasValue(val))
			{
				return val;
			}

			string s = Field.ToString(val);

			// A trailing "|" marks an exact match: "Smith|" becomes "Smith" while "Smith" becomes
			// "Smith%". All trailing pipes are removed.
			if (s.EndsWith("|"))
			{
				val = s.TrimEnd('|');
			}
			else
			{
				val = s + "%";
			}

			return val;
		}

		//
		// LikeValueEx(object val) 
		//
		// Parameters:	val - An object passed in for subsequent string conversion
		//
		// Returns:		object - An object containing a string converted to a SQL LIKE match syntax if the object value is convertible to string
		//
		// Explanation: Calling LikeValueEx converts the incoming object into a SQL LIKE-enabled string value
		//				by adding the LIKE wildcard token (percent sign) to both ends of the incoming string object.
		//				LikeValueEx extends the functionality of LikeValue to search both a potentially matching
		//				prefix and conversely any matching suffix in the same pattern.  As such it is not compatible
		//				with SQL WHERE IN (...) clauses, unless parentheses are escaped.
		//
		public static object LikeValueEx(object val)
		{
			if (!Field.HasValue(val))
			{
				return val;
			}

			string s = Field.ToString(val);

			if (s.EndsWith("|"))
			{
				val = s.TrimEnd('|');
			}
			else
			{
				// Wildcards go on both ends: "mit" becomes "%mit%".
				val = "%" + s + "%";
			}

			return val;
		}
	}
}
