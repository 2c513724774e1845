using System;

namespace Pellavo.Data.Rules
{
   /// <summary>
   /// Type of available services
   /// </summary>
   public enum MapProviderKind
   {
      /// <summary>
      /// Web Map Service
      /// </summary>
      WMS = 0,
      /// <summary>
      /// Web Map Tile Service
      /// </summary>
      WMTS = 1,
   }
}
