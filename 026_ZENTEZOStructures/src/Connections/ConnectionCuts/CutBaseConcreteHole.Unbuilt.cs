using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using ZENTEZO.Numerics;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

// Members of CutBaseConcreteHole that nothing calls, written against an API no part holds:
// left out of the build (ZENTEZO.Structures.csproj); moved here unchanged from CutBaseConcreteHole.cs.
namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    public partial class CutBaseConcreteHole
    {
        /// <summary>
        /// The outline points and the normal come from the base plate plane. The depth is twice D
        /// plus 5; for example, D = 20 gives 45.
        /// </summary>
        private void GetSolidInfo(out Vector3d[] pointspol, out Vector3d normal, out double boy)
        {
            pointspol = BasePlate.PartPlane.GetPolyline(-1, true).Points.ToArray();

            normal = BasePlate.PartPlane.Plane.Value.Normal;

            boy = D * 2 + 5;
        }

    }
}
