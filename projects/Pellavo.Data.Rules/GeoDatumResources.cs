namespace Pellavo.Data.Rules
{
	/// <summary>
	/// The coordinate system (WKT) of each geodetic datum, keyed by the GeoDatumType name
	/// (GeoDatumResources.resx).
	/// </summary>
	public static class GeoDatumResources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("Pellavo.Data.Rules.GeoDatumResources", typeof(GeoDatumResources).Assembly);
				}
				return resourceMan;
			}
		}
	}
}
