/*
 * Defines a WMS provider class that only forwards its Guid to the base constructor.
 */
namespace Pellavo.Data.Rules
{
    using System;
    using GMap.NET;
    using GMap.NET.MapProviders;

    [CLSCompliant(false)]
    public class WMSProvider : WMSProviderBase
    {
        public WMSProvider(Guid id)
            : base(id)
        {
        }
    }
}
