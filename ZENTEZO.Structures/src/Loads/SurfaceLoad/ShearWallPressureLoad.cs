using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Models.ModelGeometry;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Models;
using System.Linq;
using ZENTEZO.FiniteElements.Loads;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Loads.SurfaceLoad
{
    /// <summary>
    /// Pressure on a wall, varying in a straight line from AltYük at the level AltKot to ÜstYük at
    /// ÜstKot (kN/m², the model's force unit; levels in the model's units), nothing outside them; it acts along the wall's normal with
    /// SurfaceNormal, against it otherwise.
    /// </summary>
    public class ShearWallPressureLoad : StLoad
    {

        public float AltKot;

        public float ÜstKot;

        public float AltYük;

        public float ÜstYük;

        public bool SurfaceNormal;
        /// <summary>
        /// Only the after-mesh hook is overridden, and the before-mesh hook keeps the empty base
        /// version. This load is therefore applied only when a shell group is passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingLoadAfterMesh(StructureElement element, ShellUserGroup shellgroup)
        {
            // Each shell takes the pressure at the level of its centre (its nodes in m), per unit of
            // its area, in N/m².
            double scale = element.Structure.LengthScale;
            foreach (var shell in shellgroup.GroupElements.OfType<ShellFE>())
            {
                double z = shell.Nodes.Average(n => n.Position.z) / scale;
                if (z < AltKot - 1e-9 || z > ÜstKot + 1e-9) continue;
                double p = ÜstKot == AltKot ? AltYük : AltYük + (ÜstYük - AltYük) * (z - AltKot) / (ÜstKot - AltKot);
                shell.AddLoad(new LoadBodyForce
                {
                    Element = shell,
                    LoadPattern = StaticCase,
                    LoadAddType = LoadType,
                    Vector = shell.Axis.axis3 * (SurfaceNormal ? p : -p) * 1000,
                    Csys = Csys.Global,
                });
            }
        }
    }
}
