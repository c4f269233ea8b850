/*
 * Models four identical angles with X and Y spacings, with name prefix "4C". CreateParts moves the
 * cross-section's central base line by the change in a shift derived from the Y spacing and the
 * angle height, and keeps the running total in _AppliedBaseLineShift. The full constructor and
 * every setter call it. The dominant-section methods use a count of four and accept only angle
 * sections, and no connection details are produced.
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
    public class SteelGroupSectionFourAngels : SteelGroupSection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionFourAngels()
        {
            _Name.Prefix = "4C";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionFourAngels(AnglesSection angel, float aramesafe, float aramesafey)
        {
            _Name.Prefix = "4C";
            _Angel = angel;
            _AraMesafeX = aramesafe;
            _AraMesafeY = aramesafey;
            CreateParts();
        }
        /// <summary>
        /// Total shift already applied, 0 at first; each move is the new shift minus this.
        /// </summary>
        private float _AppliedBaseLineShift;

        [MethodImpl(MethodImplOptions.NoInlining)]

        protected override void CreateParts()
        {
            if (_Angel is not null)
            {
                // Y spacing 15 and height 60 give −15 − 30 = −45. A later value of −50 moves only
                // −5. Without an angle nothing moves and the stored total stays.
                float shift = (float)(-(_AraMesafeY) - _Angel.Height * 0.5f);
                _Cross.CentralBaseLine.MoveWithoutProperty(new ZCoordinate(shift - _AppliedBaseLineShift, 0));
                _AppliedBaseLineShift = shift;
            }

        }
        public AnglesSection Angel { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Angel; } [MethodImpl(MethodImplOptions.NoInlining)] set { _Angel = value; CreateParts(); } }

        /// <summary>
        /// The X setter also reruns CreateParts, but the shift reads only the Y spacing and height,
        /// so the line moves by 0.
        /// </summary>
        public float AraMesafeX { [MethodImpl(MethodImplOptions.NoInlining)] get { return _AraMesafeX; } [MethodImpl(MethodImplOptions.NoInlining)] set { _AraMesafeX = value; CreateParts(); } }
        public float AraMesafeY { [MethodImpl(MethodImplOptions.NoInlining)] get { return _AraMesafeY; } [MethodImpl(MethodImplOptions.NoInlining)] set { _AraMesafeY = value; CreateParts(); } }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            // Returns an empty array whatever frames are passed.
            return [];
        }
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
        /// Sections other than AnglesSection return with nothing changed. The index is not read, so
        /// all four positions copy into _Angel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is not AnglesSection) return;

            ConstHelper.CopyAngleSection(_Angel, (AnglesSection)section);

        }
    }
}
