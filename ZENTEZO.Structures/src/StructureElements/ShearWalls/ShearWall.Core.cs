using System;
using ZENTEZO.SolidL;

namespace ZENTEZO.Structures.StructureElements.ShearWalls
{
    public abstract partial class ShearWall
    {
        /// <summary>
        /// The wall body grown by the offset on every side: the outline moved back by the offset
        /// and extruded through the thickness plus twice the offset.
        /// </summary>
        protected Solid CreateWireShape(double ofset)
        {
            return new Solid(Wires[0].GetPoints(Normal * -ofset), Normal, Thickness + 2 * ofset);
        }

        /// <summary>
        /// A new wall of this wall's type.
        /// </summary>
        protected ShearWall MakeCopy()
        {
            return (ShearWall)Activator.CreateInstance(GetType());
        }

        /// <summary>
        /// Gives the copy this wall's outline, material, thickness, restraints and dock.
        /// </summary>
        protected void AssignCopyMembers(ShearWall bridge)
        {
            bridge.CopyFrom(this);
            bridge.Material = Material;
            bridge.Thickness = Thickness;
            bridge.IsAutoSetBaseRestraint = IsAutoSetBaseRestraint;
            bridge.StartRestraint = StartRestraint;
            bridge.EndRestraint = EndRestraint;
            bridge.HorizontalDock = HorizontalDock;
            bridge.HorizontalOfset = HorizontalOfset;
        }
    }
}
