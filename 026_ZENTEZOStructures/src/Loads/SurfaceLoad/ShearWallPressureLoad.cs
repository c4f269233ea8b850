using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.Models.ModelGeometry;
using ZENTEZO.Structures.Grids;
using ZENTEZO.Structures.Models;
using System.Numerics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Loads.SurfaceLoad
{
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

        }
    }
}
