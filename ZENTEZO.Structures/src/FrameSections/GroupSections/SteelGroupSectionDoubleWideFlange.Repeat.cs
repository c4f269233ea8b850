/*
 * Models two identical wide-flange sections with a spacing, with name prefix "2RG". UpdateName
 * builds each unit-specific name from the prefix and the flange's name, and the spacing does not
 * appear in it. CreateParts has no body, so setting either property only stores the value. Details
 * come from ConstHelper.CreateGroupDetails, and the dominant-section methods work only with
 * WideFlangeSection and a count of two.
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
using ZENTEZO.Structures.Loads.FrameLoad.FrameLoads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Node;
using ZENTEZO.Structures.StructureElements.Results;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public class SteelGroupSectionDoubleWideFlange : SteelGroupSection
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleWideFlange()
        {
            _Name.Prefix = "2RG";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleWideFlange(WideFlangeSection wideflabge, float aramesafe)
        {
            _Name.Prefix = "2RG";
            _WideFlange = wideflabge;
            _AraMesafe = aramesafe;
            CreateParts();
        }
        /// <summary>
        /// RefleshNames runs first. Each slot is then the prefix joined directly to the flange's
        /// name in that unit, with no separator, so a flange named W gives "2RGW".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateName()
        {
            _Name.RefleshNames();
            _Name.Millimetres = _Name.Prefix + _WideFlange.Name.Millimetres;
            _Name.Inch = _Name.Prefix + _WideFlange.Name.Inch;
            _Name.Meter = _Name.Prefix + _WideFlange.Name.Meter;
            _Name.Feet = _Name.Prefix + _WideFlange.Name.Feet;
            _Name.Pound = _Name.Prefix + _WideFlange.Name.Pound;
            _Name.Newton = _Name.Prefix + _WideFlange.Name.Newton;
            _Name.Kilogram = _Name.Prefix + _WideFlange.Name.Kilogram;
            _Name.Ton = _Name.Prefix + _WideFlange.Name.Ton;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateParts()
        {
        }

        public WideFlangeSection WideFlange { [MethodImpl(MethodImplOptions.NoInlining)] get { return _WideFlange; } [MethodImpl(MethodImplOptions.NoInlining)] set { _WideFlange = value; CreateParts(); } }

        public float AraMesafe { [MethodImpl(MethodImplOptions.NoInlining)] get { return _AraMesafe; } [MethodImpl(MethodImplOptions.NoInlining)] set { _AraMesafe = value; CreateParts(); } }

        /// <summary>
        /// Passes both frame arguments to ConstHelper.CreateGroupDetails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return ConstHelper.CreateGroupDetails(mainframe, frames);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] GetDominantSectionIndex()
        {
            return ConstHelper.CreateIndexArray<int>(2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override GeometricSection GetDominantSection(int index)
        {
            return ConstHelper.GetSection<WideFlangeSection>(index);
        }
        /// <summary>
        /// Input that is not a WideFlangeSection returns with nothing changed. The index is not
        /// read, so both positions copy into _WideFlange.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is not WideFlangeSection) return;
            ConstHelper.CopyWideFlangeSection((WideFlangeSection)section, _WideFlange);
        }
    }
}
