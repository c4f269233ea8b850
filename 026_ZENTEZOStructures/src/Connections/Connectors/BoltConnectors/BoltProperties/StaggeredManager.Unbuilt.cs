using ZENTEZO.Graphics;

// Members of StaggeredManager that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from StaggeredManager.cs.
namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties
{
    public partial class StaggeredManager
    {
        /// <summary>
        /// Tüm Sıralama Mantıkları çek
        /// </summary>
        /// <returns></returns>
        public static StaggeredInfo[] GetStaggeredTypes()
        {
            return null;
        }

    }
}
