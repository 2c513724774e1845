namespace Pellavo.Data.Rules
{
    /// <summary>
    /// The texts of the author rules.
    /// </summary>
    public static partial class Author
    {
        // Splits the text into author tokens.
        private const string WhiteSpace = " \t\r\n";

        // Encloses a quoted (cultivar) epithet.
        private const string Quote = "'";

        // Marks the start and end of the text, so each token keeps its boundary.
        private const string Authorship_1Sep = "|";
        // Opens the mark around an author not found in the author table.
        private const string Authorship_67 = "<";
        // Closes the mark around an author not found in the author table.
        private const string Authorship_62 = ">";
        private const string Authorship_Empty = "";

        // The punctuation, connecting-word and case forms below are not known. Each stands as its
        // own name in braces, which never occurs in an author text, so the replacements and tests
        // that use them change nothing.
        private const string Authorship_1 = "{Authorship_1}";
        private const string Authorship_5 = "{Authorship_5}";
        private const string Authorship_6 = "{Authorship_6}";
        private const string Authorship_7 = "{Authorship_7}";
        private const string Authorship_i = "{Authorship_i}";
        private const string Authorship_10 = "{Authorship_10}";
        private const string Authorship_11 = "{Authorship_11}";
        private const string Authorship_19 = "{Authorship_19}";
        private const string Authorship_23 = "{Authorship_23}";
        private const string Authorship_24 = "{Authorship_24}";
        private const string Authorship_26 = "{Authorship_26}";
        private const string Authorship_29 = "{Authorship_29}";
        private const string Authorship_31 = "{Authorship_31}";
        private const string Authorship_32 = "{Authorship_32}";
        private const string Authorship_34 = "{Authorship_34}";
        private const string Authorship_38 = "{Authorship_38}";
        private const string Authorship_42 = "{Authorship_42}";
        private const string Authorship_43 = "{Authorship_43}";
        private const string Authorship_46 = "{Authorship_46}";
        private const string Authorship_52 = "{Authorship_52}";
        private const string Authorship_53 = "{Authorship_53}";
        private const string Authorship_55 = "{Authorship_55}";
        private const string Authorship_56 = "{Authorship_56}";
        private const string Authorship_59 = "{Authorship_59}";
        private const string Authorship_60 = "{Authorship_60}";
        private const string Authorship_61 = "{Authorship_61}";
        private const string Authorship_63 = "{Authorship_63}";
        private const string Authorship_64 = "{Authorship_64}";
        private const string Authorship_65 = "{Authorship_65}";
        private const string Authorship_66 = "{Authorship_66}";
        private const string Authorship_68 = "{Authorship_68}";
        private const string Authorship_69 = "{Authorship_69}";
        private const string Authorship_70 = "{Authorship_70}";
        private const string Authorship_72 = "{Authorship_72}";
        private const string Authorship_73 = "{Authorship_73}";
        private const string Authorship_74 = "{Authorship_74}";
        private const string Authorship_75 = "{Authorship_75}";
        private const string Authorship_76 = "{Authorship_76}";
        private const string Authorship_77 = "{Authorship_77}";
        private const string Authorship_79 = "{Authorship_79}";
        private const string Authorship_80 = "{Authorship_80}";
        private const string Authorship_81 = "{Authorship_81}";
        private const string Authorship_82 = "{Authorship_82}";
        private const string Authorship_83 = "{Authorship_83}";
        private const string Authorship_84 = "{Authorship_84}";
        private const string Authorship_86 = "{Authorship_86}";
        private const string Authorship_87 = "{Authorship_87}";
        private const string Authorship_88 = "{Authorship_88}";
        private const string Authorship_90 = "{Authorship_90}";
        private const string Authorship_91 = "{Authorship_91}";
        private const string Authorship_92 = "{Authorship_92}";
        private const string Authorship_93 = "{Authorship_93}";
        private const string Authorship_94 = "{Authorship_94}";
        private const string Authorship_95 = "{Authorship_95}";
        private const string Authorship_96 = "{Authorship_96}";
        private const string Authorship_97 = "{Authorship_97}";
        private const string Authorship_98 = "{Authorship_98}";
        private const string Authorship_99 = "{Authorship_99}";
        private const string Authorship_In = "{Authorship_In}";
        private const string Authorship_100 = "{Authorship_100}";
        private const string Authorship_101 = "{Authorship_101}";
        private const string Authorship_102 = "{Authorship_102}";
        private const string Authorship_103 = "{Authorship_103}";
        private const string Authorship_104 = "{Authorship_104}";
        private const string Authorship_105 = "{Authorship_105}";
        private const string Authorship_106 = "{Authorship_106}";
        private const string Authorship_107 = "{Authorship_107}";
        private const string Authorship_108 = "{Authorship_108}";
        private const string Authorship_109 = "{Authorship_109}";
        private const string Authorship_110 = "{Authorship_110}";
        private const string Authorship_111 = "{Authorship_111}";
        private const string Authorship_112 = "{Authorship_112}";
        private const string Authorship_113 = "{Authorship_113}";
        private const string Authorship_114 = "{Authorship_114}";
        private const string Authorship_115 = "{Authorship_115}";
        private const string Authorship_116 = "{Authorship_116}";
        private const string Authorship_117 = "{Authorship_117}";
        private const string Authorship_118 = "{Authorship_118}";
        private const string Authorship_119 = "{Authorship_119}";
        private const string Authorship_120 = "{Authorship_120}";
        private const string Authorship_s_6 = "{Authorship_s_6}";
        private const string Authhorhip_Kind = "{Authhorhip_Kind}";
        private const string Authhorship_cum = "{Authhorship_cum}";
        private const string Authorship_Kind = "{Authorship_Kind}";
        private const string Authhorship_con1 = "{Authhorship_con1}";
        private const string Authhorship_cum1 = "{Authhorship_cum1}";
        private const string Authorship_10_IF = "{Authorship_10_IF}";
        private const string Authorship_49_EJ = "{Authorship_49_EJ}";
        private const string Authorship_InDot = "{Authorship_InDot}";
        private const string Authorship_ParLeft = "{Authorship_ParLeft}";
        private const string Authorship_WithAut = "{Authorship_WithAut}";
        private const string Authorship_ApudMark = "{Authorship_ApudMark}";
        private const string Authorship_ParRight = "{Authorship_ParRight}";
        private const string Authorship_RightPar = "{Authorship_RightPar}";
        private const string Authorship_LeftParITC = "{Authorship_LeftParITC}";
        private const string Authorship_WhiteSpace = "{Authorship_WhiteSpace}";
        private const string Authorship_BracketLeft = "{Authorship_BracketLeft}";
        private const string Authorship_LeftBracket = "{Authorship_LeftBracket}";
        private const string Authorship_LeftParWith = "{Authorship_LeftParWith}";
        private const string Authorship_ParRightAut = "{Authorship_ParRightAut}";
        private const string Authorship_RightParITC = "{Authorship_RightParITC}";
        private const string Authorship_BracketRight = "{Authorship_BracketRight}";
        private const string Authorship_LeftQuotesAut = "{Authorship_LeftQuotesAut}";
        private const string Authorship_RightQuotesAut = "{Authorship_RightQuotesAut}";
        private const string Authorship_RightBracketITC = "{Authorship_RightBracketITC}";
    }
}
