namespace WinApp.Forms
{
    /// <summary>
    /// Names of the field list table (FieldListTable): the table, its columns and the extended
    /// property of its description. FieldListTable.BindColumns finds the columns by these names.
    /// </summary>
    internal static class ResData
    {
        public const string ZResFldList = "FLDLIST";
        public const string ZColFieldname = "FLDNAME";
        public const string ZColFieldLength = "FLDLENG";
        public const string ZColSortSeq = "SORTSEQ";
        public const string ZAtTbldescription = "TBLDESCRIPTION";
    }
}
