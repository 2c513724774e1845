using System;
using System.Data;
using Pellavo.Data.Common;
using Caltevan.Data.Rules;
using Caltevan.Data;
using Caltevan.Data.Access;
using Caltevan.Common;

namespace Pellavo.Data.Rules
{
	public class EMailAccountTableRules : DataTableRules
	{
		private IdGen idGen = new IdGen();

		public EMailAccountTableRules()
		{
		}
      
		public override event TableRulesSyncTableEventHandler SyncTable;
		public override event TableRulesSyncRowEventHandler SyncRow;

        
		public override void FormatSeek(DataRow rwBase)
		{
		}
      
		public override void Validate(DbSettings dbSettings, DataTable dtBase, ILookupDataSet lookupDataSet)
		{
			EMailAccountTable dt = (EMailAccountTable)dtBase;

			if(SyncTable!=null)
				SyncTable(dtBase, new EventArgs());
         
			for(int i = 0 ; i < dt.Count ; i++)
			{
				Validate(dbSettings, dt[i],lookupDataSet);
			}
		}

		public override void Validate(DbSettings dbSettings, DataRow rwBase, ILookupDataSet lookupDataSet)
		{
			EMailAccountTableRow row = (EMailAccountTableRow)rwBase;

            if (row.HasErrors) row.ClearErrors();
			
			row.EndEdit();
			
			if(row.RowState == DataRowState.Deleted)
				return;
			
			if(SyncRow!=null)
				SyncRow(row, new EventArgs());
						
			if(row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
				return;

			if(row.RowState == DataRowState.Unchanged)
                return;

            UserCredDataSet ucds = (UserCredDataSet)lookupDataSet.GetDataSet(UserCredDataSet.BaseDataSetName);

            if (Convert.IsDBNull(row.ValAccountID))
                row.ValAccountID = this.idGen.NextId(dbSettings, row.Table);
            // User name mapped to CurrUser. Not editable in tab page.
            row.ValUserName = UserCredDataSetRules.UserInit(ucds);
            
            // Set SSL to false if not alreaddy set.
            if (!Field.HasValue(row.ValUseSSL))
                row.ValUseSSL = false;
            // Encrypt password before save.
            row.ValLoginPassword = ConvertPasswordToDb(row.ValLoginPassword);

            if (!EMailAddress.IsValid(row.ValSenderEMail))
                row.SetColumnError(row.Table.ColSenderEMail, DataTableRules.ValueInvalidText());

			this.PostValidate(row);
		}

        #region Password Encryption
        static private string PasswordKey
        {
            get { return (string)MainUtils.ContextInfo(MainUtils.ContextId.User, "Password", null); }
        }

        static private string _passwordPrefix = EMailAccountColumnCaption.PasswordPrefix;

        /// <summary>
        /// Stores the password in the prefixed form. Text that already carries the prefix is
        /// returned unchanged, so saving twice never encrypts twice.
        /// </summary>
        static private string ConvertPasswordToDb(object obj)
        {
            // Retrieve text.
            string text = Field.ToString(obj);
            // Return null or empty string.
            if (string.IsNullOrEmpty(text))
                return text;
            // Return no changes if prefix exists.
            if (text.StartsWith(_passwordPrefix))
                return text;
            // Only add prefix if string has ending of old unencrypted format.
            if (text.EndsWith(EMailAccountColumnCaption.NetLoginPasswordDefaultValue))
                return _passwordPrefix + text;
            // Encrypt and add prefix.
            return _passwordPrefix + Encryption64.Encrypt(text, PasswordKey);
        }

        /// <summary>
        /// Strips the prefix and decrypts. If decryption fails, returns the text as it is, so
        /// legacy plain values still read back.
        /// </summary>
        static public string DecryptText(object text)
        {
            // Retrieve text.
            string newText = Field.ToString(text);
            // Return null or empty string.
            if (string.IsNullOrEmpty(newText))
                return newText;
            // Remove prefix if has one.
            if (newText.StartsWith(_passwordPrefix))
                newText = newText.Substring(_passwordPrefix.Length, newText.Length - _passwordPrefix.Length);
            // Try to decrypt. This may return unencryted plain text if old format.
            try 
            { 
                return Encryption64.Decrypt(newText, PasswordKey); 
            }
            catch 
            { 
                return newText;
            }
        }
        #endregion
    }
}
