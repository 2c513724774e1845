using System;
using System.Globalization;

namespace Caltevan.Data.Rules
{
	/// <summary>
	/// Summary description for DatePartial.
	/// </summary>
	public sealed class DatePartial
	{
		private static readonly string sFormat;

		/// <summary>
		/// The mask is derived once per process from the culture in effect at first use; later
		/// culture changes are not seen. For example, "M/d/yyyy" becomes "m/d/y".
		/// </summary>
		static DatePartial()
		{
			// Determine format by CurrentCulture values
			sFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Replace("yyyy", "y").Replace("yy", "y").Replace("MM", "m").Replace("M", "m").Replace("dd", "d").Replace("D", "d");
		}

		public DatePartial()
		{
		}

		//
		// IsValid(string strDatePartial) 
		//
		// Parameters:	strDatePartial - A string containing a candidate date value for conversion to a valid storage format DateTime string.
		//
		// Returns:		boolean - true if conversion is successful, otherwise false.
		//
		// Explanation: Calling IsValid tests whether or not a conversion from any string
		//				to a valid storage format DateTime string can complete without raising an exception.
		//				This eliminates writing Try-Catch blocks for this task alone.
		//
		public static bool IsValid(string strDatePartial)
		{
			string strValidDate;
			int iMonth, iDay, iYear;

			try
			{
				// Convert date value to storage format
				strValidDate = DatePartial.StorageFormat(strDatePartial, true);

				// No value is also acceptable
				if (strValidDate.Length == 0)
				{
					return true;
				}

				// Make sure the converted date is valid
				if (strValidDate.Length != 8)
				{
					// Storage format is eight digits yyyymmdd; anything else, including an
					// unconverted input, fails.
					return false;
				}

				// Verify date element values for zeroes
				iYear = Int32.Parse(strValidDate.Substring(0, 4));
				iMonth = Int32.Parse(strValidDate.Substring(4, 2));
				iDay = Int32.Parse(strValidDate.Substring(6, 2));

				// This is the valid zero date
				if (iYear == 0 && iMonth == 0 && iDay == 0)
				{
					// All zeros, 00000000, is accepted as a date with no parts given.
					return true;
				}

				// Initialize day and month to default 1 if not originally specified
				if (iMonth == 0 && iDay == 0)
				{
					// A missing month or day is treated as 1 only for the range test, so 19990000
					// tests as 1 Jan 1999; a day without a month, such as 19990015, still fails on
					// month 0.
					iMonth = 1;
				}

				if (iDay == 0)
				{
					iDay = 1;
				}

				// Test datetime constructor for ranges
				new DateTime(iYear, iMonth, iDay);
				
				// Success if conversion succeeds
				return true;
			}
			
			catch
			{
				return false;
			}
		}

		//
		// IsValid(object oDatePartial) 
		//
		// Parameters:	oDatePartial - An object containing a candidate date value for conversion to a valid storage format DateTime string.
		//
		// Returns:		boolean - true if conversion is successful, otherwise false.
		//
		// Explanation: Calling IsValid tests whether or not a conversion from any object
		//				to a valid storage format DateTime string can complete without raising an exception.
		//				This eliminates writing Try-Catch blocks for this task alone.
		//				Note that DBNull values are valid since this method only tests candiate values for
		//				valid storage format conversion.
		//
		public static bool IsValid(object oDatePartial)
		{
			// Return true if DBNull
			if (Convert.IsDBNull(oDatePartial))
			{
				return true;
			}

			// Convert to string and delegate for IsValid...
			try
			{
				return IsValid(oDatePartial.ToString());
			}

			// Exceptions imply conversion failure
			catch
			{
				return false;
			}
		}

		//
		// StorageFormat(string strDatePartial) 
		//
		// Parameters:	strDatePartial - A string containing a candidate date value for conversion to a valid storage format DateTime string.
		//
		// Returns:		string - a converted string containing a valid storage format DateTime string.  The input string if no conversion can be made. 
		//
		// Explanation: Calling StorageFormat tests whether or not a conversion from any string
		//				to a valid storage format DateTime string can complete without raising an exception.
		//				If so, a formatted string is returned.  Otherwise, the original input string is returned.
		//
		public static string StorageFormat(string strDatePartial)
		{
			return StorageFormat(strDatePartial, false);
		}

		//
		// StorageFormat(string strDatePartial, bool checkonly) 
		//
		// Parameters:	strDatePartial - A string containing a candidate date value for conversion to a valid storage format DateTime string.
		//				checkonly - A Boolean value, if True, only a basic format conversion check occurs, if False a fully normalized conversion check occurs.
		//
		// Returns:		string - a converted string containing a valid storage format DateTime string.  The input string if no conversion can be made. 
		//
		// Explanation: Calling StorageFormat tests whether or not a conversion from any string
		//				to a valid storage format DateTime string can complete without raising an exception.
		//				If so, a formatted string is returned.  Otherwise, the original input string is returned.
		//				The full conversion requires each storage string part to be present and some zero-filling 
		//				for complete representation.  The partial check ensures only consistent representation of
		//				valid date style characters.
		//
		public static string StorageFormat(string strDatePartial, bool checkonly)
		{
			string strInput;

			try
			{
				// Get candidate date string
				strInput = strDatePartial.Trim();

				// Determine if input is in sFormat only to normalize (parse/concatenate) it
				string dateSep = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
				// A "-" separator is read in culture order only when it appears within the first
				// three characters; otherwise, as with "1999-05", the storage order year-month-day
				// below is used.
				if (strInput.Contains(dateSep) && (dateSep != "-" || strInput.IndexOf(dateSep) <= 2))
				{
					string[] strPartials;
					int iYear = -1, iMonth = 0, iDay = 0;

					// Split input value using delimiters
					strPartials = strInput.Split(dateSep.ToCharArray());

					// Create format version with delimiters
					string strMask = sFormat;
					
					// Remove day
					if (strPartials.Length < 3)
					{
						// Fewer parts drop day and then month from the mask, so "5/1999" against
						// "m/d/y" is read as month then year.
						strMask = strMask.Replace("d", string.Empty);
					}
					
					// Remove month
					if (strPartials.Length < 2)
					{
						strMask = strMask.Replace("m", string.Empty);
					}

					// Create format version without date component delimiters
					string[] strFormat = strMask.Split(dateSep.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
					
					// Parse the input form values
					int ndxFormat;
					// Parsing stops at an empty part, leaving later fields at 0 so they pad as
					// "00".
					for(ndxFormat=0; ndxFormat<strPartials.Length && ndxFormat<3; ndxFormat++)
					{
						// If there are no more partials, exit
						if (strPartials[ndxFormat].Length == 0)
						{
							break;
						}

						if (strFormat[ndxFormat] == "y")
						{
							// Year starts at -1 so input without a year part is returned unchanged
							// rather than built.
							iYear = Int32.Parse(strPartials[ndxFormat]);
						}
						else if(strFormat[ndxFormat] == "m")
						{
							iMonth = Int32.Parse(strPartials[ndxFormat]);
						}
						else if(strFormat[ndxFormat] == "d")
						{
							iDay = Int32.Parse(strPartials[ndxFormat]);
						}
					}
					
					// For parsing and storage, year is required.
					if(iYear>=0)
					{
						// Ensure year is 4-digit since getting a 2-digit value is permitted
						iYear = CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(iYear);

						// Build the storage format string with zero-padded month and day
						strInput = iYear.ToString() + iMonth.ToString().PadLeft(2, '0') + iDay.ToString().PadLeft(2, '0');
					}
				}
				
				// Otherwise ensure that partial strings are in correct storage format,
				// but differ in format from the current culture...
				else if (strInput.Contains("-"))
				{
					int iYear = 0, iMonth = 0, iDay = 0;

					// Split input value using storage format delimiters
					string[] strPartials = strInput.Split(new char[]{'-'});
					
					// For checks, there must be three substrings for Year, Month and Day
					if ((checkonly) && (strPartials.Length != 3))
					{
						// In check mode a dash form needs all three parts; a shorter form is
						// returned as entered and then fails the eight-digit test.
						return strInput;
					}

					if (strPartials.Length >= 1 && strPartials[0].Length > 0)
					{
						iYear = Int32.Parse(strPartials[0]);
					}
					
					if (strPartials.Length >= 2 && strPartials[1].Length > 0)
					{
						iMonth = Int32.Parse(strPartials[1]);
					}
					
					if (strPartials.Length >= 3 && strPartials[2].Length > 0)
					{
						iDay = Int32.Parse(strPartials[2]);
					}
					
					// Otherwise ensure that year, month and day are in correct storage format
					if (iYear > 0)
					{
						// Inverse zero-padded year, month and day into storage format
						strInput = iYear.ToString() + iMonth.ToString().PadLeft(2, '0') + iDay.ToString().PadLeft(2, '0');
					}
				}
				
				// Otherwise just use the value as entered (year only)
				else 
				{
					// A non-numeric value throws here and the original string is returned by the
					// catch.
					if (Int32.Parse(strInput) >= 0)
					{
						if (strInput.Length < 4)
						{
							int iYear = Int32.Parse(strInput);
							strInput = CultureInfo.CurrentCulture.Calendar.ToFourDigitYear(iYear).ToString();
						}

						// In checkonly mode, just pass along the matching Year-Only convention	
						if (checkonly)
						{
							// Check mode returns the bare year, for example "1999", which is not
							// eight digits, so IsValid rejects a year alone.
							return strInput;
						}

						// Ensure value is zero-padded appropriately for year-only dates
						if (strInput.Length < 8)
						{
							// Year only pads to zero month and day: "1999" becomes "19990000".
							strInput = strInput.PadRight(8, '0');
						}
					}
				}

				return strInput;
			}
			catch
			{
				// Any parse failure gives back the untrimmed input unchanged.
				return strDatePartial;
			}
		}

		//
		// StorageFormat(object oDatePartial) 
		//
		// Parameters:	oDatePartial - An object containing a candidate date value for conversion to a valid storage format DateTime string.
		//
		// Returns:		object - A valid storage format DateTime string inside the object.  The input object if no conversion can be made. 
		//
		// Explanation: Calling StorageFormat tests whether or not a conversion from any string
		//				to a valid storage format DateTime string can complete without raising an exception.
		//				If so, a formatted string is returned inside the object.  Otherwise, the original input object is returned.
		//
		public static object StorageFormat(object oDatePartial)
		{
			return DatePartial.StorageFormat(oDatePartial, false);
		}

		//
		// StorageFormat(object oDatePartial, bool checkonly) 
		//
		// Parameters:	oDatePartial - An object containing a candidate date value for conversion to a valid storage format DateTime string.
		//				checkonly - A Boolean value, if True, only a basic format conversion check occurs, if False a fully normalized conversion check occurs.
		//
		// Returns:		object - A valid storage format DateTime string inside the object.  The input object if no conversion can be made. 
		//
		// Explanation: Calling StorageFormat tests whether or not a conversion from any string
		//				to a valid storage format DateTime string can complete without raising an exception.
		//				If so, a formatted string is returned inside the object.  Otherwise, the original input object is returned.
		//				The full conversion requires each storage string part to be present and some zero-filling 
		//				for complete representation.  The partial check ensures only consistent representation of
		//				valid date style characters.
		//				Note that DBNull objects are returned unchanged.
		//
		public static object StorageFormat(object oDatePartial, bool checkonly)
		{
			// Return DBNull unchanged
			if (Convert.IsDBNull(oDatePartial))
			{
				// DBNull passes through as is so it can be written back to a nullable column.
				return oDatePartial;
			}

			// Else convert to string and delegate for StorageFormat...
			try
			{
				return StorageFormat(oDatePartial.ToString(), checkonly);
			}

			// Or return the supplied object in the event of failure
			// (i.e. no conversion attempted or possible).
			catch
			{
				return oDatePartial;
			}
		}
	}
}
