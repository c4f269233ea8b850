/*
 * Defines a vertical column group with a single column part. The two-argument constructor puts
 * nodes at p1 and h above it on Z. CreateParts adds a PartColumnDüz from P1.Z with height H at
 * P1's X and Y, using ColumnSection.
 */
using UnitConversionLib;
using System.ComponentModel;
using ZENTEZO.FiniteElements;
using ZENTEZO.Graphics;
using SectionDesigner;
using ZENTEZO.Structures.StructureGroups.ColumnGroup.ColumnGroupPart;

namespace ZENTEZO.Structures.StructureGroups.ColumnGroup
{
    public class DoubleWideFlange : ColumnGroup
    {
        //==========================================================
        [Category("Size")]
        public float Bx { get { return (float)C2S.ConvertToSIUnit(((FrameSections.GroupSections.SteelGroupSection)ColumnSection).Sections[0].Width, Unit.cm); } set { } }


        /// <summary>
        /// Bx casts this to SteelGroupSection and reads Sections[0].Width, converting from
        /// centimetres to SI. Assigning a section of another type makes reading Bx throw
        /// InvalidCastException.
        /// </summary>
        [Category("Size")]
        public GeometricSection ColumnSection { get; set; } = new FrameSections.GroupSections.SteelGroupSectionDoubleWideFlange();
        //=====================================================
        public DoubleWideFlange() : base() 
        {
        }
        //=====================================================
        public DoubleWideFlange(Vector3d p1,float h) : 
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
            AddPartColumn(new PartColumnDüz((float)P1.Z, H, new Vector2f((float)P1.X, (float)P1.Y), ColumnSection));
        }
        //=====================================================
    }
}
