using System.Resources;

namespace GMap.NET.WindowsForms
{
    /// <summary>
    /// Strings of the map helper classes, read once from the embedded Resource.resx.
    /// </summary>
    internal class Resource
    {
        internal static readonly string InvalidMarkerLabelCount;

        static Resource()
        {
            ResourceManager r = new ResourceManager(typeof(Resource).FullName, typeof(Resource).Assembly);
            InvalidMarkerLabelCount = r.GetString(@"InvalidMarkerLabelCount");
        }
    }
}
