/*
 * Keeps four user-scoped recent-item strings in a settings section. Each setter encodes its text
 * before storing it under the key that its getter decodes from, so a value only reads back
 * correctly if it was written through these setters.
 */
using System.Configuration;
using System;
using System.ComponentModel;
using System.Text;
using Caltevan.Data;
using Caltevan.Windows.Forms;
using Pellavo.Data.Common;

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Each recent-items value is stored as base64 of its UTF-8 bytes, so any text survives the
    /// config file; "Å" is stored as "w4U=".
    /// </summary>
    public sealed class UsageState : ConfigSection
    {
        public UsageState()
            : base()
        {
        }

        [ConfigurationProperty("MruAccession", DefaultValue = "")]
        [UserScopedSetting()]
        [Browsable(false)]
        public string MruAccession
        {
            // The empty default decodes to an empty string; stored text that is not valid base64
            // throws FormatException.
            get
            {
                byte[] o = Convert.FromBase64String((string)base["MruAccession"]);
                string result = Encoding.UTF8.GetString(o);
                return result;
            }
            set { 
                // Setting null throws ArgumentNullException from GetBytes.
                byte[] o = Encoding.UTF8.GetBytes(value);
                // Each started group of 3 bytes becomes 4 characters, so "ab" (bytes 0x61 0x62) is
                // stored as "YWI=".
                string result = Convert.ToBase64String(o);
                base["MruAccession"] = result;
            }
        }

        [ConfigurationProperty("MruTaxon", DefaultValue = "")]
        [UserScopedSetting()]
        [Browsable(false)]
        public string MruTaxon
        {
            get
            {
                // A value typed into the config file as plain text, such as "abcd", is valid
                // base64 and decodes to other bytes rather than failing.
                byte[] o = Convert.FromBase64String((string)base["MruTaxon"]);
                string result = Encoding.UTF8.GetString(o);
                return result;
            }
            set
            {
                // The empty string encodes to an empty string, which matches the attribute
                // default.
                byte[] o = Encoding.UTF8.GetBytes(value);
                string result = Convert.ToBase64String(o);
                base["MruTaxon"] = result;
            }
        }

        [ConfigurationProperty("MruTaxGroup", DefaultValue = "")]
        [UserScopedSetting()]
        [Browsable(false)]
        public string MruTaxGroup
        {
            get
            {
                byte[] o = Convert.FromBase64String((string)base["MruTaxGroup"]);
                string result = Encoding.UTF8.GetString(o);
                return result;
            }
            set
            {
                // Encoding.UTF8 replaces a lone surrogate in value with U+FFFD, so such text does
                // not read back unchanged.
                byte[] o = Encoding.UTF8.GetBytes(value);
                string result = Convert.ToBase64String(o);
                base["MruTaxGroup"] = result;
            }
        }

        [ConfigurationProperty("MruLocality", DefaultValue = "")]
        [UserScopedSetting()]
        [Browsable(false)]
        public string MruLocality
        {
            get
            {
                // Decoded bytes that are not valid UTF-8 become U+FFFD characters instead of
                // throwing.
                byte[] o = Convert.FromBase64String((string)base["MruLocality"]);
                string result = Encoding.UTF8.GetString(o);
                return result;
            }
            set
            {
                // The same encoding as the other three setters; a change here must also be made in
                // this property's getter.
                byte[] o = Encoding.UTF8.GetBytes(value);
                string result = Convert.ToBase64String(o);
                base["MruLocality"] = result;
            }
        }
    }
}
