/*
 * A wood column built on the general column type, made either empty or from two end points, a
 * section and a wood frame material, with its own frame creation.
 */
using System.Xml.Serialization;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Properties;
using ZENTEZO.Structures.StructureElements.Blocks;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public class WoodColumn : Column
    {
        public WoodColumn() { }

        public WoodColumn(Vector3d p1, Vector3d p2, SectionDesigner.GeometricSection section, FrameWoodMaterial FrameMaterial)
        {
        }

        private void InitializeColumn() { }

        public override void CreateFrame(Vector3d firspoint, Vector3d secontpoint)
        {
        }

    }
}
