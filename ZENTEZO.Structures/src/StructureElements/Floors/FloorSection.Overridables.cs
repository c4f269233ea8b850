using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Loads;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Diagnostics.CodeAnalysis;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Graphics.Drawing.Entities;

namespace ZENTEZO.Structures.StructureElements.Floors
{
    // Members the subclasses of FloorSection override (their overrides name them), declared here.
    public abstract partial class FloorSection
    {
        /// <summary>
        /// Weight per unit area of the plain slab: concrete thickness times the material's unit weight.
        /// </summary>
        public virtual double GetUnitAreaWeight(LoadInfos loadinfo, FrameConcreteMaterial malzeme)
        {
            return TConcrete * malzeme.BirimHacimAgırlık;
        }

        /// <summary>
        /// Height of the plain slab: its concrete thickness.
        /// </summary>
        public virtual float GetFullFloorHeight()
        {
            return TConcrete;
        }

        /// <summary>
        /// The floor's plane basis: normal is the floor's normal, v1 the direction laid in the
        /// plane, v2 = normal x v1, and origin the floor's start point in that basis. False where
        /// the direction stands on the floor.
        /// </summary>
        protected bool CreateCommonAreaProps(Floor floor, Frame[] frames, Vector3d direction, out Vector3d origin, out Vector3d v1, out Vector3d v2, out Vector3d normal)
        {
            normal = floor.CalculateNormal().Normalize();
            v1 = direction - normal * direction.Dot(normal);
            v2 = normal.Cross(v1 = v1.Normalize());
            origin = floor.StartCoordinate.Rotate(Matrix4d.BasisChange(v1, v2));
            return direction.Cross(normal).Length > 1e-9;
        }
    }
}
