using System;
using System.Text;
using System.Diagnostics;

namespace Caltevan.Data.Rules
{
	public sealed class Phonetic
	{
		//Do not allow instances of this class
		private Phonetic()		{		}

		//Phonetic translation tables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static String s_Src1  = "¡©ºÀ¼½¾¿ÈÉÊË" + 
			"ÙÚÛÜàáâãçðèéêëíò" + 
			"óôõ÷ùúûüýÿ";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static String s_Dest1 = "1aaAa1>dEEEE" +
			"UUUUaaaaCdeeeeiooo" +
			"oouuuuyy";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static String s_Src2  = "0123456789";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static String s_Dest2 = "dtnlrlrmnz";
		//Replacement rule tables
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static String s_Patterns = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static String s_Replacements = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static String s_Starts = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static String s_Limits = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static String s_Vocals = "";
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static String s_Data = "bp>f>wwwvm>>" +
			"f>p>b>bb^kgkgd>t>" +
			"d>dd>ks>sh>ss<cg<" +
			"cj<cz>sz>st>sz<tc" +
			"<dj<dz<dj<dz>ds>dz>" +
			">p>b>k>k>f>v>><<>" +
			"<00<0200<my02300<m" +
			"y1<my02301<my02308" +
			"< <LM";

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]  private static int s_Len1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]  private static int s_Len2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]  private static bool s_Inited = false;

		#region PhoneticRule struct
		//Structure defines a single table row
		private struct PhoneticRule	
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)] public String Pattern;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)] public String Replacement;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)] public int Start;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)] public int Limit;
		}
		#endregion
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private static PhoneticRule[] s_ApplyTable = new PhoneticRule[20];
        
		//Phonetic algorithm body

		/// <summary>
		/// produces the phonetic code for given text
		/// </summary>
		/// <param name="strText">the text to encode</param>
		/// <param name="cbLen">the length of phonetic code</param>
		/// <param name="fOmitNum">omits or adds numbers to phonetic code</param>
		/// <returns>the phonetic code</returns>
		public static string PhonetiCode(string strText, int cbLen, bool fOmitNum)
		{
			// Init runs once per process. The check and the table fill are not locked, so two
			// first callers can both run Init.
			if (!Equals(s_Inited, true)) Phonetic.Init();

			//Calculation part
			int lenIn = strText.Trim().Length;	//length of given text
			if (Equals(lenIn, 0))
			{
				return string.Empty;
			}

			StringBuilder tmp = new StringBuilder(lenIn);		//temporary workspace
			tmp.Append(strText.Trim());	//copy given text to workspace

			// With fOmitNum the whole digit table is used, so digits become letters. Otherwise tp
			// is 0 and digits stay as they are.
			int tp = s_Len2;					//what table length should be copyed
			if (!fOmitNum) tp -= 10;
			int i, j;

			char ch;
			for (i = 0; i < tmp.Length; i++)
			{
				ch = tmp[i];
				for (j = 0; j < s_Len1; j++)
				{
					// The first table match wins. A char changed here is then checked again
					// against the digit table.
					if (Equals(ch, s_Src1[j]))
					{
						tmp[i] = s_Dest1[j];
						break;
					}
				}
				ch = tmp[i];
				for (j = 0; j < tp; j++)
				{
					if (Equals(ch, s_Src2[j]))
					{
						tmp[i] = s_Dest2[j];
						break;
					}
				}
			}
			
			// apply the replacement rules to each token
			string cur = tmp.ToString();						//current text
			tmp = new StringBuilder(lenIn);			//work space for new text
			// Tokens are split on spaces, so each word gets the rules on its own.
			string token = ConvertToken(ref cur, " ", true);
			while (token.Length > 0)
			{
				int len = token.Length;						//length of this token
				// Rules run in table order, and each rule sees the output of the rules before it,
				// so reordering the table changes the codes.
				for (i = 0; i < s_ApplyTable.GetLength(0); i++)
				{
					int offset = s_ApplyTable[i].Start;	//offset in token where to search
					int maxOffset = s_ApplyTable[i].Limit;//search limiter
					// A negative start counts back from the token end. For example, start -2 on a
					// token of length 5 searches from offset 3.
					if (offset < 0) offset += len;			//negative -> calculate real
					// A limit of 0 means the whole token. Any other limit is an exclusive bound on
					// where a match may begin.
					if (Equals(maxOffset, 0)) maxOffset = len;//end of token contains replacement
					if (Equals(offset < maxOffset, true) && offset >= 0)
					{
						int index = token.IndexOf(s_ApplyTable[i].Pattern, offset);
						// Limit is checked against positions in the token as it grows or shrinks
						// after each replacement, not in the original token.
						while (index >= 0 && index < maxOffset)
						{
							token = token.Remove(index, s_ApplyTable[i].Pattern.Length);
							token = token.Insert(index, s_ApplyTable[i].Replacement);
							// Searching resumes after the inserted text, so a replacement that
							// contains its own pattern does not loop forever.
							index += s_ApplyTable[i].Replacement.Length;
							index = token.IndexOf(s_ApplyTable[i].Pattern, index);
						}
					}
				}
				tmp.Append(token + " ");
				token = ConvertToken(ref cur, " ", true);
			}

			// Pairs of previous and current char are matched as two-char strings against s_Data. A
			// listed pair skips the vowel, double and space checks and is always kept.
			StringBuilder checks = new StringBuilder(2); //temporary workspace for checks
			checks.Insert(0, "¡¡");

			cur = tmp.ToString();					//current text is result
			// Starting from a blank lets a vowel at the very beginning be kept.
			ch = ' ';								//previous char is blank
			tmp = new StringBuilder(lenIn);			//new temporary workspace
			bool TrueFlag;
			for (i = 0; i < cur.Length; i++)
			{
				TrueFlag = true;
				char c = cur[i];
				checks[0] = ch;
				checks[1] = c;
				if (s_Data.IndexOf(checks.ToString()) == -1)
				{
					//do not add a vocal unless previous char is a space
					if (s_Vocals.IndexOf(c) >= 0 && ch != ' ') 
					{
						TrueFlag = false;
					}
					//check for double chars
					if (Equals(c, ch)) TrueFlag = false;
					//check for double space
					if (Equals(c, ' ')) 
					{
						// A space is never appended here, but it still becomes the previous char
						// so that the next vowel is allowed.
						ch = c;
						TrueFlag = false;
					}
				}
				if (Equals(TrueFlag, true))
				{
					tmp.Append(c);					//append char and prepare for next char
					ch = c;
				}
			}

			//check if length is given and if it larger than text
			if (cbLen > 0 && cbLen < tmp.Length)
			{
				tmp.Length = cbLen;
			}

			return tmp.ToString();
		}

		// returns the first token of given string and removes it from source string
		// sep is the token separator, trim removes spaces on the edges of the token
		private static String ConvertToken(ref string sSource, string sep, bool trim)
		{
			// An empty source gives an empty token, which ends the token loop in PhonetiCode.
			if (sSource.Length == 0) return sSource;
			int dIndex = sSource.IndexOf(sep);
			string sToken;
			if (dIndex >= 0) 
			{
				sToken = sSource.Substring(0, dIndex);
				sSource = sSource.Substring(dIndex + sep.Length);
			} 
			else 
			{
				sToken = sSource;
				sSource = string.Empty;
			}
			// Only the token is trimmed. The rest of the source keeps its leading spaces.
			return trim ? sToken.Trim() : sToken;
		}

		//initialises static lookup table
		private static void Init()
		{
			int i;
			string pattern = s_Patterns;
			string replace = s_Replacements;
			string startp = s_Starts;
			string maxlen = s_Limits;

			// Every one of the 20 rows needs a parsable start and limit. A missing one reaches
			// int.Parse as empty text and throws, and s_Inited stays false.
			for (i = 0; i < s_ApplyTable.GetLength(0); i++)
			{
				s_ApplyTable[i].Pattern = ConvertToken(ref pattern, "¿", false);
				s_ApplyTable[i].Replacement = ConvertToken(ref replace, "¿", false);
				s_ApplyTable[i].Start = int.Parse(ConvertToken(ref startp, "¿", true));
				s_ApplyTable[i].Limit = int.Parse(ConvertToken(ref maxlen, "¿", true));
			}

			s_Len1 = s_Src1.Length;
			s_Len2 = s_Src2.Length;
			s_Inited = true;
		}
	}
}
