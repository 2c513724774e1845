using System;

namespace Pellavo.Data.Rules
{
   /// <summary>
   /// Type of available groups
   /// </summary>
   public enum MapProviderGroup
   {
      /// <summary>
      /// The provider shows a custom map
      /// </summary>
      CustomMap = 0,
      
      /// <summary>
      /// Global map types, like Google Map, etc.
      /// </summary>
      GlobalMap = 1,
      
      /// <summary>
      /// Sources from a country (map data may contain more detailed information about inhabited places, etc.)
      /// </summary>
      LocalMap = 2,
   }
}
