/*
 * A connector on SurfaceConenctorBase that pairs one FeSurfaceElement with a main
 * FeSurfaceElement. It has helpers that gather Brep faces from each side and a routine that joins
 * two faces along a curve using mesh info for both. The Connect override changes nothing, and the
 * face helpers return default, which is null for an array.
 */
using FeMesher;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.SolidL.Curves;
using ZENTEZO.SolidL.Surfaces;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.ElementConnectors.SurfaceConnectors
{
    public class SurfaceSurfaceLinker : SurfaceConenctorBase
    {
        public FeSurfaceElement FeElement;
        public FeSurfaceElement MainElement;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SurfaceSurfaceLinker(FeSurfaceElement element, FeSurfaceElement mainelement)
        {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Connect()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        SolidFaceBrep[] gettestfacessub()
        {
            // Returns default (null for an array) for the faces of FeElement.
            return default;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        SolidFaceBrep[] gettestfacesmain()
        {
            // Returns default (null for an array) for the faces of MainElement.
            return default;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void connectcurve(MeshCreateInfo info1, MeshCreateInfo info2, SolidFaceBrep mainface, SolidFaceBrep otherface, Curves3dBase curve, FeSurfaceElement mainfe, FeSurfaceElement other, CurveLoop2dData curvedata)
        {

        }
    }
}
