/*
 * Models four identical angles with X and Y spacings, with name prefix "TC". The full constructor
 * and the setters store the angle and spacings and call CreateParts, which has no body here, so
 * nothing about the cross-section moves. The dominant-section methods use a count of four and
 * accept only angle sections.
 */
using System.Runtime.CompilerServices;
using SectionDesigner;
using ZentezoGeometry;
using ZentezoGeometry._3D;
using ZENTEZO;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Extensions;
using ZENTEZO.IFC.IFCToZENTEZO.Extensions;
using ZENTEZO.Meshes;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.ElementParameters;
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.FrameSections.GroupSections.Base;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Node;
using System.Numerics;
using UnitConversionLib;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public class SteelGroupSectionFourAngelsTers : SteelGroupSection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionFourAngelsTers()
        {
            _Name.Prefix = "TC";
        }

        /// <summary>
        /// Stores the angle and both spacings; CreateParts then runs with no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionFourAngelsTers(AnglesSection angel, float aramesafe, float aramesafey)
        {
            _Name.Prefix = "TC";
            _Angel = angel;
            _AraMesafeX = aramesafe;
            _AraMesafeY = aramesafey;
            CreateParts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateParts()
        {
           
        }
        public AnglesSection Angel { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Angel; } [MethodImpl(MethodImplOptions.NoInlining)] set { _Angel = value; CreateParts(); } }

        public float AraMesafeX { [MethodImpl(MethodImplOptions.NoInlining)] get { return _AraMesafeX; } [MethodImpl(MethodImplOptions.NoInlining)] set { _AraMesafeX = value; CreateParts(); } }
        public float AraMesafeY { [MethodImpl(MethodImplOptions.NoInlining)] get { return _AraMesafeY; } [MethodImpl(MethodImplOptions.NoInlining)] set { _AraMesafeY = value; CreateParts(); } }
        
        /// <summary>
        /// Passes a count of 4 to ConstHelper.CreateIndexArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] GetDominantSectionIndex()
        {
            return ConstHelper.CreateIndexArray<int>(4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override GeometricSection GetDominantSection(int index)
        {
            return ConstHelper.GetSection<AnglesSection>(index);
        }
        /// <summary>
        /// Any type other than AnglesSection returns with nothing changed. The index is not read,
        /// so all four positions copy into _Angel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is not AnglesSection) return;

            ConstHelper.CopyAngleSection(_Angel, (AnglesSection)section);

        }
    }
}
