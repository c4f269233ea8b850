/*
 * Models two identical channel sections with a spacing between them, with name prefix "2U". The
 * channel and spacing feed UpdateName and AssingManuelSectionProperty. That method moves each
 * channel's own inertia out by its arm squared times area and doubles the result, the usual
 * parallel-axis pattern. CreateParts has no body, so setters only store values. Connection details
 * come from ConstHelper.CreateGroupDetails, and the dominant-section methods accept only channel
 * sections with a count of two.
 */
using System;
using System.Runtime.CompilerServices;
using SectionDesigner;
using ZentezoGeometry;
using ZentezoGeometry._3D;
using ZENTEZO;
using ZENTEZO.Graphics;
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
using UnitConversionLib;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public class SteelGroupSectionDoubleChannel : SteelGroupSection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleChannel()
        {
            _Name.Prefix = "2U";
        }

        /// <summary>
        /// The parameter named angel is the channel and goes into _Channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleChannel(ChannelSection angel, float aramesafe)
        {
            _Name.Prefix = "2U";
            _Channel = angel;
            _AraMesafe = aramesafe;
            CreateParts();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] GetDominantSectionIndex()
        {
            return ConstHelper.CreateIndexArray<int>(2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override GeometricSection GetDominantSection(int index)
        {
            return ConstHelper.GetSection<ChannelSection>(index);
        }
        /// <summary>
        /// Only a ChannelSection is copied, and the index is not read; other types leave the
        /// channel unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is not ChannelSection) return;
            ConstHelper.CopyChannelSection((ChannelSection)section, _Channel);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateParts()
        {
        }
        /// <summary>
        /// Stores the thickness only; no property is recomputed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetGussetPlateThickness(float thickness)
        {
            _GussetPlateThickness = thickness;
        }
        /// <summary>
        /// A channel named C with spacing 100 gives "(2U C-100)" in every slot; the spacing is not
        /// converted per unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateName()
        {
            _Name.Millimetres = $"(2U {_Channel.Name.Millimetres}-{_AraMesafe})";
            _Name.Inch = $"(2U {_Channel.Name.Inch}-{_AraMesafe})";
            _Name.Meter = $"(2U {_Channel.Name.Meter}-{_AraMesafe})";
            _Name.Feet = $"(2U {_Channel.Name.Feet}-{_AraMesafe})";
            _Name.Pound = $"(2U {_Channel.Name.Pound}-{_AraMesafe})";
            _Name.Newton = $"(2U {_Channel.Name.Newton}-{_AraMesafe})";
            _Name.Kilogram = $"(2U {_Channel.Name.Kilogram}-{_AraMesafe})";
            _Name.Ton = $"(2U {_Channel.Name.Ton}-{_AraMesafe})";
        }
        public ChannelSection Channel { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Channel; } [MethodImpl(MethodImplOptions.NoInlining)] set { _Channel = value; CreateParts(); } }

        public float AraMesafe { [MethodImpl(MethodImplOptions.NoInlining)] get { return _AraMesafe; } [MethodImpl(MethodImplOptions.NoInlining)] set { _AraMesafe = value; CreateParts(); } }
        /// <summary>
        /// Passes both frame arguments to ConstHelper.CreateGroupDetails and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return ConstHelper.CreateGroupDetails(mainframe, frames);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingManuelSectionProperty()
        {
            // When geometric properties are in use, the existing _Cross values stay.
            if (_UsesGeometricPropertyFlag) return;
            // Half the spacing is squared here. Spacing 100 and channel area 1000
            // give 50² · 1000 · 2 = 5e6, plus 2 · the channel's Ix.
            _Cross.Ix = (_AraMesafe / 2) * (_AraMesafe / 2) * _Channel.Area * 2 + _Channel.Ix * 2;
            // Iy and Iz use the arm half-spacing minus the channel centre Y. Spacing 100 and
            // centre Y 20 give 30, so 900 · Area · 2, plus twice the channel's own Iy or Iz.
            _Cross.Iy = (_AraMesafe / 2 - _Channel.CurrentCentre.Y) * (_AraMesafe / 2 - _Channel.CurrentCentre.Y) * _Channel.Area * 2 + _Channel.Iy * 2;
            _Cross.Iz = (_AraMesafe / 2 - _Channel.CurrentCentre.Y) * (_AraMesafe / 2 - _Channel.CurrentCentre.Y) * _Channel.Area * 2 + _Channel.Iz * 2;
            _Cross.A = _Channel.Area * 2.0f;
            // A is doubled and the shear coefficient fixed at 2 before Ay and Az divide by their
            // sums.
            _Cross.ShearCoefficient = 2.0f;
            // Ay and Az share the term t² · s³ / 12. They differ only in dividing the second term
            // by 3 or by 2, where d = s/2 + ThicknessEdge − centre Y. With t 6, s 100, edge 8 and
            // centre 20, d = 38, the first term is 3000000, and the second is 577600 for Ay and
            // 866400 for Az. Spacing 0 makes the sum 0, and float division then gives infinity, or
            // NaN when A is also 0.
            _Cross.Ay = _Cross.A * _Cross.ShearCoefficient / ((float)Math.Pow(_Channel.Thickness, 2) * (float)Math.Pow(_AraMesafe, 3) / 12 + 0 + 0 + 0 + 0 + (2 * _AraMesafe * _Channel.Thickness * (_AraMesafe / 2 + _Channel.ThicknessEdge - _Channel.CurrentCentre.Y) * (_AraMesafe / 2 + _Channel.ThicknessEdge - _Channel.CurrentCentre.Y) / 3));
            _Cross.Az = _Cross.A * _Cross.ShearCoefficient / ((float)Math.Pow(_Channel.Thickness, 2) * (float)Math.Pow(_AraMesafe, 3) / 12 + 0 + 0 + 0 + 0 + (2 * _AraMesafe * _Channel.Thickness * (_AraMesafe / 2 + _Channel.ThicknessEdge - _Channel.CurrentCentre.Y) * (_AraMesafe / 2 + _Channel.ThicknessEdge - _Channel.CurrentCentre.Y) / 2));
        }
    }
}
