/*
 * Abstract auto-savable beam part that refers to two PartColumn objects within a ColumnGroup and
 * holds alignment settings for the beam. Each subclass decides which Frame elements it builds in
 * CreateBeams. The base class also offers a factory for a PlaneConstarints object.
 */
using CoreApi.AutoSaving;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Alings.PositionConstarints;
using ZENTEZO.Structures.StructureElements.Frames;
using SectionDesigner;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart
{
    public abstract class PartBeam : AutoSavable
    {
        public PartColumn column1;
        public PartColumn column2;
        /// <summary>
        /// This field is internal, so only code in this assembly can assign it, and null! only
        /// silences the nullable warning at declaration.
        /// </summary>
        internal ColumnGroup parentgurup = null!;

        private PlaneAlingType alingType;

        public PartBeam(PartColumn column1, PartColumn column2, GeometricSection sec)
        {
        }

        public PlaneAlingType AlingType { get { return default!; } set { } }

        public Vector2d? LocalAlingDir { get; set; }


        public Vector3d AlingDir { get; }


        /// <summary>
        /// Each subclass returns the Frame elements that make up this beam part.
        /// </summary>
        public abstract Frame[] CreateBeams();


        public PlaneConstarints CreatePlaneConstarint()
        {
            return null!;
        }
    }

}
