/*
 * Pairs a surface thickness with a welded part thickness and a list of weld position indexes;
 * GetMaxWelda returns 0.
 */
using System.Collections.Generic;
namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
	public class WeldThicknessInfo
    {
		public float SurfaceThickness;
		public float WeldedpartThickness;
		public List<int> WeldPositionIndex = new List<int>();

		public WeldThicknessInfo()
		{
		}

		public float GetMaxWelda(Weld parentweld)
        {
			return 0;
        }
		
	}
}
