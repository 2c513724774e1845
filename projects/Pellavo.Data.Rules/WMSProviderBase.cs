namespace Pellavo.Data.Rules
{
    using System;

    /// <summary>
    /// Base of the custom WMS map providers. A WMS service is set up from its map provider row as
    /// a WMTS one is (Init, ParseZoom, ParseBounds, IsValid), so it shares the WMTS provider base.
    /// </summary>
    [CLSCompliant(false)]
    public class WMSProviderBase : WMTSProviderBase
    {
        protected WMSProviderBase() : base() { }
        protected WMSProviderBase(Guid id) : base(id) { }
    }
}
