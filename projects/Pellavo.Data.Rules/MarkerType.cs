using System;

namespace Pellavo.Data.Rules
{
   /// <summary>
   /// Type of available markers
   /// </summary>
   public enum MarkerType
   {
      #region PublicMarkers
      /// <summary>
      /// Public marker to place Dot markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DotGreen = 0,
      /// <summary>
      /// Public marker to place Dot markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DotRed = 1,
      /// <summary>
      /// Public marker to place Dot markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DotYellow = 2,
      /// <summary>
      /// Public marker to place Dot markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DotWhite = 3,
      /// <summary>
      /// Public marker to place Dot markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DotBlack = 4,
      /// <summary>
      /// Public marker to place Dot markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DotBlue = 5,
      /// <summary>
      /// Public marker to place Dot markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DotOrange= 6,
      /// <summary>
      /// Public marker to place Box markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      BoxGreen= 10,
      /// <summary>
      /// Public marker to place Box markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      BoxRed = 11,
      /// <summary>
      /// Public marker to place Box markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      BoxYellow = 12,
      /// <summary>
      /// Public marker to place Box markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      BoxWhite = 13,
      /// <summary>
      /// Public marker to place Box markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      BoxBlack = 14,
      /// <summary>
      /// Public marker to place Box markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      BoxBlue= 15,
      /// <summary>
      /// Public marker to place Box markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      BoxOrange= 16,
      /// <summary>
      /// Public marker to place Diamond markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DiamondGreen= 20,
      /// <summary>
      /// Public marker to place Diamond markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DiamondRed = 21,
      /// <summary>
      /// Public marker to place Diamond markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DiamondYellow = 22,
      /// <summary>
      /// Public marker to place Diamond markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DiamondWhite = 23,
      /// <summary>
      /// Public marker to place Diamond markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DiamondBlack = 24,
      /// <summary>
      /// Public marker to place Diamond markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DiamondBlue= 25,
      /// <summary>
      /// Public marker to place Diamond markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      DiamondOrange = 26,
      /// <summary>
      /// Public marker to place Ring markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      RingGreen = 30,
      /// <summary>
      /// Public marker to place Ring markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      RingRed = 31,
      /// <summary>
      /// Public marker to place Ring markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      RingBlack = 34,
      /// <summary>
      /// Public marker to place Ring markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      RingBlue = 35,
      /// <summary>
      /// Public marker to place Ring markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      RingOrange = 36,
      /// <summary>
      /// Public marker to place Point markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      PointGreen = 40,
      /// <summary>
      /// Public marker to place Point markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      PointRed = 41,
      /// <summary>
      /// Public marker to place Point markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      PointBlue = 45,
      /// <summary>
      /// Public marker to place Point markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      PointOrange = 46,
      /// <summary>
      /// Public marker to place Tear markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      TearGreen = 50,
      /// <summary>
      /// Public marker to place Tear markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      TearRed = 51,
      /// <summary>
      /// Public marker to place Tear markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      TearYellow = 52,
      /// <summary>
      /// Public marker to place Tear markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      TearWhite = 53,
      /// <summary>
      /// Public marker to place Tear markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      TearBlue = 55,
      /// <summary>
      /// Public marker to place Tear markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      TearOrange = 56,
      /// <summary>
      /// Public marker to place Pin markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      PinGreen = 60,
      /// <summary>
      /// Public marker to place Pin markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      PinRed = 61,
      /// <summary>
      /// Public marker to place Pin markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      PinYellow = 62,
      /// <summary>
      /// Public marker to place Pin markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      PinWhite = 63,
      /// <summary>
      /// Public marker to place Pin markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      PinBlue = 65,
      /// <summary>
      /// Public marker to place Pin markers
      /// </summary>
      [PublicMarkerAttribute]
      [FeatureMarkerAttribute]
      PinOrange = 66,
      #endregion PublicMarkers
      /// <summary>
      /// Special cross marker to mark center etc.
      /// </summary>
      CrossRed = 100,
      #region Pictograms
      /// <summary>
      /// Information
      /// </summary>
      [FeatureMarkerAttribute]
      PictInfo = 200,
      /// <summary>
      /// (Bronze, wood, marble, ...)
      /// </summary>
      [FeatureMarkerAttribute]
      PictStatue = 201,
      /// <summary>
      /// Memorial place
      /// </summary>
      [FeatureMarkerAttribute]
      PictMemorial = 202,
      /// <summary>
      /// Baby-changing, travel-cot.
      /// </summary>
      [FeatureMarkerAttribute]
      PictEating = 203,
      /// <summary>
      /// Cafe, deli, sandwiches.
      /// </summary>
      [FeatureMarkerAttribute]
      PictCafe = 204,
      /// <summary>
      /// Drinking water place.
      /// </summary>
      [FeatureMarkerAttribute]
      PictWater = 205,
      /// <summary>
      /// (Bench, seat, table).
      /// </summary>
      [FeatureMarkerAttribute]
      PictBench = 206,
      /// <summary>
      /// (Picnic barbecue).
      /// </summary>
      [FeatureMarkerAttribute]
      PictPicnic = 207,
      /// <summary>
      /// (Gallery, museum, theatre).
      /// </summary>
      [FeatureMarkerAttribute]
      PictMuseum = 208,
      /// <summary>
      /// (Motor bike, car).
      /// </summary>
      [FeatureMarkerAttribute]
      PictParking = 209,
      /// <summary>
      /// Toilet, public convenience.
      /// </summary>
      [FeatureMarkerAttribute]
      PictToilet = 210,
   
      /// <summary>
      /// Viewpoint, outlook, observation.
      /// </summary>
      [FeatureMarkerAttribute]
      PictView= 211,
   
      /// <summary>
      /// (Footpath, walking track).
      /// </summary>
      [FeatureMarkerAttribute]
      PictWalk = 212,
      /// <summary>
      /// (Camping permit).
      /// </summary>
      [FeatureMarkerAttribute]
      PictShop = 213,
      #endregion Pictograms
   }
}
