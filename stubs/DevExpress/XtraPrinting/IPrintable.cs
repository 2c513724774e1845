// Stand-in for DevExpress's printable-control contract (DevExpress.XtraPrinting): a control that a
// PrintableComponentLink prints hands over its visible content as a table of display texts.
using System.Collections.Generic;

namespace DevExpress.XtraPrinting
{
    /// <summary>A control whose visible content can be printed (grid, tree list).</summary>
    public interface IPrintable
    {
        /// <summary>The captions of the printed columns, left to right.</summary>
        string[] GetPrintHeaders();

        /// <summary>The printed rows in the order shown, one display text per column; a tree
        /// indents the first text of a row by the node's level.</summary>
        IEnumerable<string[]> GetPrintRows();
    }
}
