#region

using System;

#endregion

namespace Pellavo.Data.Rules
{
    /// <summary>
    /// Single-bit flags that can be combined. A new module needs the next unused bit, 0x2000.
    /// </summary>
    [Flags]
    public enum SysMod
    {
        Preserved = 0x0001,
        Living = 0x0002,
        Map = 0x0004,
        ItemType = 0x0008,
        ImpData = 0x0010,
        DNALab = 0x0020,
        Store = 0x0040,
        StratGeo = 0x0080,
        Plot = 0x0100,
        Ocean = 0x0200,
        ImpTask = 0x0400,
        ExpTask = 0x0800,
        Prerefle = 0x1000
    }
}
