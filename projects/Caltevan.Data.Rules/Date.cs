using System;

namespace Caltevan.Data.Rules
{
	/// <summary>
	/// Summary description for Date.
	/// </summary>
	public sealed class Date
	{
		private Date()
		{
		}

		//
		// IsValid(object oDate) 
		//
		// Parameters:	oDate - An object containing a candidate date value for conversion to System.DateTime.
		//
		// Returns:		boolean - true if conversion is successful, otherwise false.
		//
		// Explanation: Calling IsValid tests whether or not a conversion from any value
		//				to System.DateTime can complete without raising an exception.
		//				This eliminates writing Try-Catch blocks for this task alone.
		//
		public static bool IsValid(object oDate)
		{
			if(Convert.IsDBNull(oDate))
			{
				// DBNull counts as valid, so an empty optional date passes.
				return true;
			}

			try
			{
				Convert.ToDateTime(oDate);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public enum DateRelation {Less, LessOrEqual, Equal, GreaterOrEqual, Greater};
		//
		// Compare(DateRelation daterel, object oDate1, object oDate2) 
		//
		// Parameters:	daterel - An enumeration of DateRelation type populated with one of 5 values:
		//						DateRelation.Less, DateRelation.LessOrEqual, DateRelation.Equal,
		//						DateRelation.GreaterOrEqual or DateRelation.Greater.
		//				oDate1 - An object containing a candidate date value for conversion to System.DateTime.
		//				oDate2 - An object containing a candidate date value for conversion to System.DateTime.
		//
		// Returns:		boolean - true if conversion and evaluation in the first date value
		//				to the given date relationship to the second date value also evaluates
		//				successfully, otherwise false.
		//
		// Explanation: Calling Compare tests whether or not a conversion from any two values
		//				to System.DateTime can complete without raising an exception.  Once converted,
		//				the date portions of both values are compared to test whether or not
		//				the first value has the given relationship to the second value using the enumeration
		//				value as the test criterion.  This eliminates writing Try-Catch blocks for this task alone.
		//
		public static bool Compare(DateRelation daterel, object oDate1, object oDate2)
		{
			bool b = false;
			int compVal;

			try
			{
				if(Convert.IsDBNull(oDate1) && Convert.IsDBNull(oDate2))
				{
					// Two DBNulls compare as true for every relation; a single DBNull fails
					// conversion and returns false.
					return true;
				}

				DateTime d1 = Convert.ToDateTime(oDate1);
				DateTime d2 = Convert.ToDateTime(oDate2);

				// Only compare date portions (ignore time)
				compVal = DateTime.Compare(d1.Date, d2.Date);

				// Time of day is dropped before comparing, so 1 Jan 10:00 and 1 Jan 18:00 are
				// Equal.
				switch(daterel)
				{
					case DateRelation.Less:
						b = (compVal < 0);
						break;

					case DateRelation.LessOrEqual:
						b = (compVal <= 0);
						break;	

					case DateRelation.Equal:
						b = (compVal == 0);
						break;

					case DateRelation.GreaterOrEqual:
						b = (compVal >= 0);
						break;	

					case DateRelation.Greater:
						b = (compVal > 0);
						break;
				}

				return b;
			}
			catch
			{
				return false;
			}
		}
	}
}
