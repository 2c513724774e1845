/*
 * Supplies the rank values a property grid offers for a RankValue property, and the value type
 * that pairs a rank ID with its display name. The converter reads every row of
 * StaticDataSet.Code.TaxRankTable on first request and caches the resulting list on that converter
 * instance, so rows changed later aren't offered by it.
 */
using System;
using System.ComponentModel;
using Pellavo.Data.Common;
using Caltevan.Data;
using System.Collections.Generic;

namespace Pellavo.Data.Rules
{
    public class RankConverter : TypeConverter
    {
        public RankConverter()
            : base()
        {
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TypeConverter.StandardValuesCollection _RankValues;

        /// <summary>
        /// Returning true makes a property grid offer the GetStandardValues list as a drop-down.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            if (_RankValues == null)
            {
                List<RankValue> rv = new List<RankValue>();
                foreach (TaxRankTableRow row in StaticDataSet.Code.TaxRankTable)
                    rv.Add(new RankValue(Convert.ToInt32(row.ValRankID), row.ValRankName.ToString()));
                _RankValues = new TypeConverter.StandardValuesCollection(rv);
            }
            return _RankValues;
        }
    }

    public class RankValue
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _id;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Name;

        public RankValue(int id, string name)
        {
            this.SetID(id);
            this.SetName(name);
        }
        /// <summary>
        /// Looks the name up by ID; an ID missing from the table gets an empty name.
        /// </summary>
        public RankValue(int id)
        {
            this.SetID(id);
            TaxRankTableRow row = StaticDataSet.Code.TaxRankTable.FindByRankID(id);
            if (row != null)
                this.SetName(row.ValRankName.ToString());
            else
                this.SetName(String.Empty);
        }
        public int ID
        {
            get { return this._id; }
        }
        private void SetID(int value)
        {
            this._id = value;
        }
        private string GetName()
        {
            return this._Name;
        }
        private void SetName(string value)
        {
            this._Name = value;
        }
        /// <summary>
        /// The grid and drop-down display this name, so a RankValue with an unknown ID shows as
        /// blank.
        /// </summary>
        public override string ToString()
        {
            return this.GetName();
        }
    }
}
