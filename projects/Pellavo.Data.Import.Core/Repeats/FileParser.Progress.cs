/*
 * Releases the parser's table and locality objects when disposed, and defines the event data that
 * reports parse progress. Dispose(bool) works through a fixed list of fields and calls Dispose on
 * each one that is set, but only on the disposing path. ParseEventArgs is an immutable pair of a
 * count and a percent, fixed when it is built and read back through two getters.
 */
using System;
using Aster.DataAccess;
using Pellavo.Data.DataRule;
using Pellavo.Data.Meta;
using Pellavo.Data.State;
using Pellavo.Data.Store;
using Pellavo.Data.Common;

namespace Pellavo.Data.Import.Core
{
    public partial class FileParser : IDisposable
    {
        /// <summary>
        /// Called with true to release the tables; with false it does nothing, so no field is
        /// touched. The fields are not cleared after disposal, so they still point at the disposed
        /// objects afterwards.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // Each field is checked for null so that tables never created are skipped. Calls
                // run in the order written, and an exception from one Dispose ends the method
                // before the later fields are reached.
                if (this.taxGroupTable != null)
                {
                    this.taxGroupTable.Dispose();
                }
                if (this.taxonNameTable != null)
                {
                    this.taxonNameTable.Dispose();
                }
                if (this.taxonTable != null)
                {
                    this.taxonTable.Dispose();
                }
                if (this.taxonCommonNameTable != null)
                {
                    this.taxonCommonNameTable.Dispose();
                }
                if (this.taxonParentageTable != null)
                {
                    this.taxonParentageTable.Dispose();
                }
                if (this.taxonThemeTable != null)
                {
                    this.taxonThemeTable.Dispose();
                }
                if (this.taxonWebLinkTable != null)
                {
                    this.taxonWebLinkTable.Dispose();
                }
                if (this.taxonAttrTable != null)
                {
                    this.taxonAttrTable.Dispose();
                }
                if (this.localities != null)
                {
                    this.localities.Dispose();
                }
                if (this.plotTable != null)
                {
                    this.plotTable.Dispose();
                }
                if (this.collLocationTable != null)
                {
                    this.collLocationTable.Dispose();
                }
                if (this.collObjectTable != null)
                {
                    this.collObjectTable.Dispose();
                }
                if (this.collObjectParentageTable != null)
                {
                    this.collObjectParentageTable.Dispose();
                }
                if (this.collObjectWebLinkTable != null)
                {
                    this.collObjectWebLinkTable.Dispose();
                }
                if (this.collObjectAttrTable != null)
                {
                    this.collObjectAttrTable.Dispose();
                }
                if (this.collItemTable != null)
                {
                    this.collItemTable.Dispose();
                }
                if (this.collItemAttrTable != null)
                {
                    this.collItemAttrTable.Dispose();
                }
                if (this.collEventTable != null)
                {
                    this.collEventTable.Dispose();
                }
                if (this.collEventEntries != null)
                {
                    this.collEventEntries.Dispose();
                }
                if (this.collInspTable != null)
                {
                    this.collInspTable.Dispose();
                }
                if (this.permitTable != null)
                {
                    this.permitTable.Dispose();
                }
                if (this.publicationTable != null)
                {
                    this.publicationTable.Dispose();
                }
                if (this.imageTable != null)
                {
                    this.imageTable.Dispose();
                }
                if (this.extContactTable != null)
                {
                    this.extContactTable.Dispose();
                }
                if (this.stockItemTable != null)
                {
                    this.stockItemTable.Dispose();
                }
                if (this.stockLocalities != null)
                {
                    this.stockLocalities.Dispose();
                }
            }
        }

    }

    #region Events

    /// <summary>
    /// Progress data for a parse event: Count and Percent can only be set through the constructor,
    /// so a handler that receives an instance cannot change it.
    /// </summary>
    public class ParseEventArgs : EventArgs
    {
        /// <summary>
        /// Stores both values as given with no range check, so new ParseEventArgs(40, 150) reports
        /// a Percent of 150; keeping the range is up to the caller.
        /// </summary>
        public ParseEventArgs(int count, int percent)
        {
            this.SetCount(count);
            this.SetPercent(percent);
        }

        int count;
        public int Count
        {
            get
            {
                return this.count;
            }
        }

        /// <summary>
        /// Private and only called from the constructor, which is what keeps Count fixed after
        /// construction.
        /// </summary>
        private void SetCount(int value)
        {
            this.count = value;
        }

        int percent;
        public int Percent
        {
            get
            {
                return this.percent;
            }
        }

        private void SetPercent(int value)
        {
            this.percent = value;
        }
    }

    #endregion
}
