/*
 * Formatters for editor fields that convert stored values to display text (FormatOutput) and typed
 * text back to stored values (FormatInput). Each constructor sets the allowed characters and a
 * default format expression. Time ranges format each piece with the time formatter. Coordinates
 * are parsed with a regex that each class compiles and caches, then rebuilt with degree, minute
 * and second marks. The check-digit formatters strip non-digits and verify mod 10, mod 11 or the
 * two-digit scheme in FnrFormatter before applying FixLength and the numeric format, and they
 * throw ArgumentException when a check fails.
 */
using System;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Resources;
using System.Data;
using System.Windows.Forms;

namespace Caltevan.XtraEditors
{
	#region Time Range

	/// <summary>
	/// Formats "start-end" time text. The filter adds the hyphen and space to the digits and the
	/// culture's time separator, and the default format is the culture's short time pattern.
	/// </summary>
	public class TimeRangeFormatter : TimeFormatter
	{
		public TimeRangeFormatter()
		{
			DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
			FilterCharsDefault = "0123456789- " + dtfi.TimeSeparator;
			FormatExprDefault = dtfi.ShortTimePattern;
		}

		/// <summary>
		/// Null and DBNull display as empty. The text is split on '-', and each non-empty piece
		/// goes through the base time formatting. Pieces whose result is empty are dropped, and the
		/// rest are joined with " - ". A value without a hyphen is formatted as a single time.
		/// </summary>
		public override string FormatOutput(object o){

			if(o == null)
				return String.Empty;
			if(Convert.IsDBNull(o))
				return String.Empty;

			string s = o.ToString().Trim();
			
			try{

				string[] s1 = s.Split('-');
				string so = string.Empty;
				int cc = 0;

				foreach(string s2 in s1){

					if(s2.Trim().Length == 0) continue;

					string s3 = base.FormatOutput(s2.Trim());
					if(s3.Length == 0) continue;

					if(cc > 0)
						so += " - ";

					so += s3;

					cc ++;
				}

				s = so;

			} catch{ throw; }
			return s;
		}

		/// <summary>
		/// Blank or null input is stored as DBNull. Otherwise it mirrors FormatOutput, using the
		/// base input conversion for each piece. The stored value is therefore one string of
		/// converted times joined by " - ", not a single time object.
		/// </summary>
		public override object FormatInput(string s){

			if(s == null || s.Trim().Length == 0)
				return (object)System.DBNull.Value;

			object o = s.Trim();

			try{
                
				if(s == null || s.Length == 0) return (object)System.DBNull.Value;

				string[] s1 = s.Split('-');
				string so = string.Empty;
				int cc = 0;

				foreach(string s2 in s1){

					if(s2.Trim().Length == 0) continue;

					string s3 = base.FormatInput(s2.Trim()).ToString();

					if(s3.Length == 0) continue;

					if(cc > 0)
						so += " - ";

					so += s3;

					cc ++;
				}

				o = so;

			} catch{ throw; }
			return o;
		}
	}
	
	#endregion

	#region Telephone

	/// <summary>
	/// Phone numbers only restrict typed characters to digits, parentheses, plus, hyphen and space;
	/// no format expression is applied.
	/// </summary>
	public class PhoneFormatter : BaseFormatter
	{
		public PhoneFormatter()
		{
			FilterCharsDefault = "0123456789()+- ";
			FormatExprDefault = string.Empty;
		}
	}

	#endregion

	#region Coordinate
	
	public class DegreeCoordFormatter : BaseFormatter
	{
		public DegreeCoordFormatter()
		{
			FilterCharsDefault = "0123456789 °'\".NnSsEeWw";
			FormatExprDefault = string.Empty;
		}

		/// <summary>
		/// Group d is one or two degree digits, m and s are optional minutes and seconds of up to
		/// two digits, f is up to four fraction digits after an optional dot, and n is the compass
		/// letter that must end the text. Spaces, °, ' and " between the parts are optional.
		/// </summary>
		static string m_regExpr = @"^(?<d>\d{1,2})[\ °]*?(?<m>\d{1,2}|\d{0})?[\ ']*?(?<s>\d{1,2}|\d{0})?\.?(?<f>\d{1,4}|\d{0})?[\ ""]* ?(?<n>[NnSsEeWw])$";
		static Regex m_Regex;
		/// <summary>
		/// Compiled on first use and kept in a static field shared by every instance of this class;
		/// the latitude and longitude classes hide this field with their own.
		/// </summary>
		public override Regex RegExpr
		{
			get
			{
				if(m_Regex == null)
					m_Regex = CompileRegex(m_regExpr);
				return m_Regex;
			}
		}
		
		/// <summary>
		/// For a base result of "5930N", d is "59", m is "30", s is empty and n is "N", which gives
		/// "59° 30' N". Parts of one digit are padded to two. Text that does not match the regex is
		/// returned exactly as the base produced it.
		/// </summary>
		public override string FormatOutput(object o){

			string s = base.FormatOutput(o);
			if(s.Length == 0)
				return s;
			
			try{

				Match m = RegExpr.Match(s);
				if(m.Success){

					string t;
					string degree  = string.Empty;
					string minute  = string.Empty;
					string second  = string.Empty;
					string nsew    = string.Empty;

					if((t = m.Groups["d"].Value).Length > 0)
						degree = t.PadLeft(2, '0');

					if((t = m.Groups["m"].Value).Length > 0)
						minute = t.PadLeft(2, '0');

					if((t = m.Groups["s"].Value).Length > 0)
						second = t.PadLeft(2, '0');

					// A match that filled s but left m empty is shown as minutes, not seconds. The
					// fraction is then kept only if a seconds value remains.
					if(minute.Length == 0){
						minute = second;
						second = string.Empty;
					}

					if((t = m.Groups["f"].Value).Length > 0 && second.Length > 0)
						second = second + "." + t;

					if((t = m.Groups["n"].Value).Length > 0)
						nsew = t.ToUpper();

					if(degree.Length > 0)
						degree += "° ";
					if(minute.Length > 0)
						minute += "' ";
					if(second.Length > 0)
						second += "\" ";

					s = degree + minute + second + nsew;
				}

			} catch{ throw; }
			return s;
		}

		/// <summary>
		/// Uses the same parsing as FormatOutput, but the stored form has no spaces after the
		/// marks, e.g. "59°30'N". It returns the base result unchanged when that result is DBNull
		/// or FormatExpr is empty, which matches the empty FormatExprDefault set in the
		/// constructor.
		/// </summary>
		public override object FormatInput(string s){

			object o = base.FormatInput(s);
			if(o == DBNull.Value || FormatExpr.Length == 0)
				return o;

			s = o.ToString();

			try{

				Match m = RegExpr.Match(s);
				if(m.Success){

					string t;
					string degree  = string.Empty;
					string minute  = string.Empty;
					string second  = string.Empty;
					string nsew    = string.Empty;

					if((t = m.Groups["d"].Value).Length > 0)
						degree = t.PadLeft(2, '0');

					if((t = m.Groups["m"].Value).Length > 0)
						minute = t.PadLeft(2, '0');

					if((t = m.Groups["s"].Value).Length > 0)
						second = t.PadLeft(2, '0');

					if(minute.Length == 0){
						minute = second;
						second = string.Empty;
					}

					if((t = m.Groups["f"].Value).Length > 0 && second.Length > 0)
						second = second + "." + t;

					if((t = m.Groups["n"].Value).Length > 0)
						nsew = t.ToUpper();

					if(degree.Length > 0)
						degree += "°";
					if(minute.Length > 0)
						minute += "'";
					if(second.Length > 0)
						second += "\"";

					o = degree + minute + second + nsew;
				}

			} catch{ throw; }
			return o;
		}
	}

	/// <summary>
	/// Latitude accepts only N or S as the compass letter.
	/// </summary>
	public class LatitudeFormatter : DegreeCoordFormatter
	{
		public LatitudeFormatter()
		{
			FilterCharsDefault = "0123456789 °'\".NnSs";
			FormatExprDefault = string.Empty;
		}
		
		/// <summary>
		/// "new" hides the base static fields, so this class's RegExpr override compiles and caches
		/// its own pattern instead of the base one.
		/// </summary>
		new static string m_regExpr = @"^(?<d>\d{1,2})[\ °]*?(?<m>\d{1,2}|\d{0})?[\ ']*?(?<s>\d{1,2}|\d{0})?\.?(?<f>\d{1,4}|\d{0})?[\ ""]* ?(?<n>[NnSs])$";
		new static Regex m_Regex;
		public override Regex RegExpr
		{
			get
			{
				if(m_Regex == null)
					m_Regex = CompileRegex(m_regExpr);
				return m_Regex;
			}
		}
	}

	/// <summary>
	/// Longitude accepts only E or W and allows up to three degree digits.
	/// </summary>
	public class LongitudeFormatter : DegreeCoordFormatter
	{
		public LongitudeFormatter()
		{
			FilterCharsDefault = "0123456789 °'\".EeWw";
			FormatExprDefault = string.Empty;
		}
		
		new static string m_regExpr = @"^(?<d>\d{1,3})[\ °]*?(?<m>\d{1,2}|\d{0})?[\ ']*?(?<s>\d{1,2}|\d{0})?\.?(?<f>\d{1,4}|\d{0})?[\ ""]* ?(?<n>[EeWw])$";
		new static Regex m_Regex;
		public override Regex RegExpr
		{
			get
			{
				if(m_Regex == null)
					m_Regex = CompileRegex(m_regExpr);
				return m_Regex;
			}
		}
	}

	#endregion

	#region EMail
	
	public class EMailFormatter : BaseFormatter
	{
		public EMailFormatter()
		{
			FilterCharsDefault = "abcdefghijklmnopqrstuvwxyz@._-0123456789;";
			FormatExprDefault = string.Empty;
		}

		/// <summary>
		/// The local and domain parts are runs of word characters, each optionally followed by '.',
		/// '_' or '-'. The address must end with at least one dot followed by a word-character
		/// part.
		/// </summary>
		static string m_regExpr = @"^(?:\w+[._-]?)+@(?:\w+[._-]?)+(?:[.]\w+[_-]?\w+)+$";
		static Regex m_Regex;
		public override Regex RegExpr
		{
			get
			{
				if(m_Regex == null)
					m_Regex = CompileRegex(m_regExpr);
				return m_Regex;
			}
		}
		/// <summary>
		/// Lower-cases the character before the base check, so capital letters pass the
		/// lower-case-only filter.
		/// </summary>
		public override bool IsCharValid(char c)
		{
			return base.IsCharValid(Char.ToLower(c));
		}
		/// <summary>
		/// The text may hold several addresses separated by ';', and empty entries are ignored.
		/// Each remaining entry must match the regex and must not end with '.', or
		/// ArgumentException is thrown. On success the base result is returned unchanged,
		/// separators included.
		/// </summary>
		public override object FormatInput(string s){

			object o = base.FormatInput(s);
			if(o == DBNull.Value) return o;

			try{

				s = o.ToString();
				if(s == string.Empty) return o;

				string[] items = s.Split(";".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
				foreach(string s1 in items){

					if(s1.TrimEnd(null).EndsWith("."))
					{
						throw new ArgumentException();
					}

					if(!RegExpr.Match(s1).Success)
						throw new ArgumentException();

				}
			} catch{ throw; }
			return o;
		}
	}

	#endregion
	
	#region Modulus

	public class ModFormatter : BaseFormatter
	{
		public ModFormatter()
		{
		}
		
		/// <summary>
		/// The last character is the check digit. Walking left from the digit before it, the
		/// weights alternate 2,1,2,… and the decimal digits of each product are summed. The
		/// expected check digit is 10 minus the last digit of the sum, with 10 becoming 0. For
		/// "18": 1*2=2, the sum is 2 and the check is 8, so the result is true. num must be
		/// non-empty and hold digits only.
		/// </summary>
		public bool IsMod10(string num){

			int len = num.Length - 1;
			string num1;
			int cc = 2;
			int sum = 0;
			int cs = 0;

			for(int ix = len - 1; ix >= 0; ix --){
				
				num1 = num.Substring(ix, 1);
				num1 = (int.Parse(num1) * cc).ToString();
				
				// Products are at most 18, so at most two digits are added; for example 7*2=14
				// adds 1+4.
				for(int ix2 = 0; ix2 < num1.Length && ix2 < 2; ix2 ++)
					sum += int.Parse(num1.Substring(ix2, 1));

				cc = cc == 2 ? 1 : 2;
			}

			num1 = sum.ToString();
			cs = int.Parse(num1.Substring(num1.Length - 1, 1));
			cs = 10 - cs;
			if(cs == 10) cs = 0;

			num1 = cs.ToString();
			return num1 == num.Substring(len, 1);
		}

		/// <summary>
		/// Walking left from the digit before the check digit, the weights run 2 to 7 and then
		/// restart at 2. The check value is 11 minus the sum mod 11, with 11 becoming 0. For "124":
		/// 2*2 + 1*3 = 7 and 11-7 = 4, which matches the last digit.
		/// </summary>
		public bool IsMod11(string num){

			int len = num.Length - 1;
			string num1;
			int cc = 2;
			int sum = 0;
			int cs = 0;

			for(int ix = len -1; ix >= 0; ix --){
				
				num1 = num.Substring(ix, 1);
				sum += int.Parse(num1) * cc;
				cc ++;
				if(cc > 7) cc = 2;
			}
			
			cs = 11 - (sum % 11);
			if(cs == 11) cs = 0;
			// A check value of 10 has no single digit, so it is compared against a literal '-'.
			if(cs == 10) num1 = "-";
			else num1 = cs.ToString();
			return num1 == num.Substring(len, 1);
		}
	}
	
	public class Mod10Formatter : ModFormatter
	{
		/// <summary>
		/// "\D*" matches runs of non-digits; FormatInput replaces them with nothing so that only
		/// the digits remain.
		/// </summary>
		static string m_regExpr = @"\D*";
		static Regex m_Regex;
		
		public Mod10Formatter() : base()
		{
			FilterCharsDefault = "0123456789";
			FormatExprDefault = string.Empty;
		}
		
		public override Regex RegExpr
		{
			get{
				if(m_Regex == null)
					m_Regex = CompileRegex(m_regExpr);
				return m_Regex;
			}
		}

		/// <summary>
		/// A valid number whose length matches FixLength (any length when FixLength is zero or
		/// less) is parsed as a long and rendered with FormatExpr. A number that fails the check is
		/// shown unchanged.
		/// </summary>
		public override string FormatOutput(object o){
			
			string s = base.FormatOutput(o);
			if(s.Length == 0)
				return s;

			try{
				if(IsMod10(s)){
					if(FixLength <= 0  || s.Length == FixLength)
						s = long.Parse(s).ToString(FormatExpr);
				}
			} catch{ throw; }
			return s;
		}
		
		/// <summary>
		/// Strips non-digits, then throws ArgumentException unless the check digit holds and, when
		/// FixLength is positive, the length matches. The stored value is the digit string.
		/// </summary>
		public override object FormatInput(string s){
			
			object o = base.FormatInput(s);
			if(o == DBNull.Value) return o;
			
			try{
				s = RegExpr.Replace(o.ToString(), string.Empty);
				if(!IsMod10(s) || (FixLength > 0 && s.Length != FixLength))
					throw new ArgumentException();
				o = (object)s;
			} catch{ throw; }
			return o;
		}
	}

	public class Mod11Formatter : ModFormatter
	{
		static string m_regExpr = @"\D*";
		static Regex m_Regex;

		public Mod11Formatter() : base()
		{
			FilterCharsDefault = "0123456789";
			FormatExprDefault = string.Empty;
		}
		
		public override Regex RegExpr
		{
			get{
				if(m_Regex == null)
					m_Regex = CompileRegex(m_regExpr);
				return m_Regex;
			}
		}

		/// <summary>
		/// Same flow as Mod10Formatter.FormatOutput, but with the mod 11 check.
		/// </summary>
		public override string FormatOutput(object o){
			
			string s = base.FormatOutput(o);
			if(s.Length == 0)
				return s;

			try{
				if(IsMod11(s)){
					if(FixLength <= 0  || s.Length == FixLength)
						s = long.Parse(s).ToString(FormatExpr);
				}
			} catch{ throw; }
			return s;
		}
		
		/// <summary>
		/// Same flow as Mod10Formatter.FormatInput, but with the mod 11 check.
		/// </summary>
		public override object FormatInput(string s){
			
			object o = base.FormatInput(s);
			if(o == DBNull.Value) return o;
			
			try{
				s = RegExpr.Replace(o.ToString(), string.Empty);
				if(!IsMod11(s) || (FixLength > 0 && s.Length != FixLength))
					throw new ArgumentException();
				o = (object)s;
			} catch{ throw; }
			return o;
		}
	}
	
	/// <summary>
	/// Eleven digits with a mod 11 check digit. The escaped dots in the format are literal, so the
	/// valid 12345678903 shows as "1234.56.78903"; its weighted sum is 195, 195 mod 11 is 8, and
	/// 11-8 gives check digit 3.
	/// </summary>
	public class BankAccountFormatter : Mod11Formatter
	{
		public BankAccountFormatter() : base()
		{
			FilterCharsDefault = "0123456789.";
			FormatExprDefault = "0000\\.00\\.00000";
			FixLength = 11;
		}
	}
	
	/// <summary>
	/// Nine digits with a mod 11 check digit. The valid 123456785 (sum 138, remainder 6, check 5)
	/// shows as "123.456.785".
	/// </summary>
	public class OrgNumFormatter : Mod11Formatter
	{
		public OrgNumFormatter() : base()
		{
			FilterCharsDefault = "0123456789.";
			FormatExprDefault = "000\\.000\\.000";
			FixLength = 9;
		}
	}
	
	/// <summary>
	/// Accepts a number when either the mod 10 or the mod 11 check holds, with no length rule;
	/// display uses FormatExpr, which is empty by default.
	/// </summary>
	public class KIDFormatter : ModFormatter
	{
		static string m_regExpr = @"\D*";
		static Regex m_Regex;

		public KIDFormatter() : base()
		{
			FilterCharsDefault = "0123456789";
			FormatExprDefault = string.Empty;
		}
		
		public override Regex RegExpr
		{
			get{
				if(m_Regex == null)
					m_Regex = CompileRegex(m_regExpr);
				return m_Regex;
			}
		}

		public override string FormatOutput(object o){
			
			string s = base.FormatOutput(o);
			if(s.Length == 0)
				return s;

			try{
				if(IsMod10(s) || IsMod11(s))
					s = long.Parse(s).ToString(FormatExpr);
			} catch{ throw; }
			return s;
		}
		
		public override object FormatInput(string s){
			
			object o = base.FormatInput(s);
			if(o == DBNull.Value) return o;
			
			try{
				s = RegExpr.Replace(o.ToString(), string.Empty);
				if(!IsMod10(s) && !IsMod11(s))
					throw new ArgumentException();
				o = (object)s;
			} catch{ throw; }
			return o;
		}
	}
	
	/// <summary>
	/// Eleven digits shown as "000000 00000", with both trailing check digits validated by
	/// IsModFnr.
	/// </summary>
	public class FnrFormatter : ModFormatter
	{
		static string m_regExpr = @"\D*";
		static Regex m_Regex;

		public FnrFormatter() : base()
		{
			FilterCharsDefault = "0123456789 ";
			FormatExprDefault = "000000 00000";
			FixLength = 11;
		}
		
		public override Regex RegExpr
		{
			get{
				if(m_Regex == null)
					m_Regex = CompileRegex(m_regExpr);
				return m_Regex;
			}
		}

		public override string FormatOutput(object o){
			
			string s = base.FormatOutput(o);
			if(s.Length == 0)
				return s;

			try{
				if(IsModFnr(s))
					if(FixLength <= 0  || s.Length == FixLength)
						s = long.Parse(s).ToString(FormatExpr);
			} catch{ throw; }
			return s;
		}
		
		public override object FormatInput(string s){
			
			object o = base.FormatInput(s);
			if(o == DBNull.Value) return o;
			
			try{
				s = RegExpr.Replace(o.ToString(), string.Empty);
				if(!IsModFnr(s) || (FixLength > 0 && s.Length != FixLength))
					throw new ArgumentException();
				o = s;
			} catch{ throw; }
			return o;
		}
		
		/// <summary>
		/// The first nine digits are weighted 3,7,6,1,8,9,4,5,2 in order. 11 minus the sum mod 11,
		/// with 11 becoming 0, must equal the tenth digit. A result of 10 becomes "10", which never
		/// equals one character, so such a number fails. IsMod11 then checks the eleventh digit
		/// against all ten digits before it.
		/// </summary>
		bool IsModFnr(string num){

			// Any other length returns false before the loop reads positions 0 to 9.
			if(num.Length != 11) return false;

			string cs = "376189452";
			int sum = 0;
			int cs1;

			for(int ix = 0; ix < 9; ix ++){
				cs1 = int.Parse(num.Substring(ix, 1));
				sum += cs1 * int.Parse(cs.Substring(ix, 1));
			}
			cs1 = sum % 11;
			cs1 = 11 - cs1;
			if(cs1 == 11) cs1 = 0;

			if(cs1.ToString() != num.Substring(9, 1)) return false;

			return IsMod11(num);
		}
	}

	#endregion
}
