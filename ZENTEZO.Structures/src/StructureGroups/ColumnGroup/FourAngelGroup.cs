/*
 * Defines a vertical column group with one column part. The two-argument constructor places nodes
 * at p1 and h above it on Z. CreateParts adds a PartColumnDüz based at P1.Z with height H at P1's
 * X and Y, using ColumnSection.
 */
using UnitConversionLib;
using System.ComponentModel;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using SectionDesigner;
using ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup
{
    public class FourAngelGroup : ColumnGroup
    {
        //==========================================================
        [Category("Size")]
        public float Bx { get { return (float)C2S.ConvertToSIUnit(ColumnSection.Width, Unit.cm); } set { } }


        /// <summary>
        /// Like Bx, which reads Width, this reads ColumnSection.Depth and converts from centimetres
        /// to SI on each read. Assignments to either are discarded, so the size changes only
        /// through ColumnSection.
        /// </summary>
        [Category("Size")]
        public float By { get { return (float)C2S.ConvertToSIUnit(ColumnSection.Depth, Unit.cm); } set { } }


        [Category("Size")]
        public GeometricSection ColumnSection { get; set; } = new FrameSections.GroupSections.SteelGroupSectionFourAngels();
        //=====================================================
        public FourAngelGroup() : base() 
        {
        }
        //=====================================================
        public FourAngelGroup(Vector3d p1,float h) : 
            base(new NodeFE[] { new NodeFE(p1), new NodeFE(p1 + new Vector3d(0, 0, h)) })
        {

        }
        //=====================================================
        protected override void SetValues()
        {
            
        }
        //=====================================================
        protected override void CreateParts()
        {
            // Base elevation and plan position come from P1, so the part starts at the first node
            // and rises by H.
            AddPartColumn(new PartColumnDüz((float)P1.Z, H, new Vector2f((float)P1.X, (float)P1.Y), ColumnSection));
        }
        //=====================================================
    }
}
