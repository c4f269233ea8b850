/*
 * Models a group of an angle and a rectangular pipe section placed with two offsets, with name
 * prefix "2C". UpdateName joins the prefix, the angle name, both offsets and the pipe name.
 * SetDominantSection clears cached check-result text by index and copies an incoming angle or pipe
 * into the one held here. CreateParts shifts the cross-section's central base line so that its
 * total offset follows the pipe's vertical mid-point and the angle's Ibeta, and _BaseLineShift
 * records what has already been applied. The full constructor and every setter run CreateParts,
 * which reads both sections.
 */
using System.Runtime.CompilerServices;
using SectionDesigner;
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
using ZENTEZO.Structures.Libraries.Connection.Steel;
using ZENTEZO.Structures.Loads.FrameLoad.FrameLoads;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Node;
using ZENTEZO.Structures.StructureElements.Results;
using ZentezoGeometry;
using ZentezoGeometry._3D;
using System.Numerics;
using UnitConversionLib;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public class SteelGroupSectionDoubleAngelsRectangle : SteelGroupSection
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleAngelsRectangle()
        {
            _Name.Prefix = "2C";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleAngelsRectangle(RectanglePipeSection rectangle, AnglesSection angel, float aramesafex, float aramesafey)
        {
            _Name.Prefix = "2C";
            _Rectangle = rectangle;
            _Angel = angel;
            _OfsetX = aramesafex;
            _OfsetY = aramesafey;
            CreateParts();
        }
        /// <summary>
        /// RefleshNames runs before the slots are written. Prefix "2C", offsets 10 and 20 and angle
        /// and pipe names A and R give "2C(A-10X20-R)".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateName()
        {
            _Name.RefleshNames();
            _Name.Millimetres = $"{_Name.Prefix}({_Angel.Name.Millimetres}-{_OfsetX}X{_OfsetY}-{_Rectangle.Name.Millimetres})";
            _Name.Inch = $"{_Name.Prefix}({_Angel.Name.Inch}-{_OfsetX}X{_OfsetY}-{_Rectangle.Name.Inch})";
            _Name.Meter = $"{_Name.Prefix}({_Angel.Name.Meter}-{_OfsetX}X{_OfsetY}-{_Rectangle.Name.Meter})";
            _Name.Feet = $"{_Name.Prefix}({_Angel.Name.Feet}-{_OfsetX}X{_OfsetY}-{_Rectangle.Name.Feet})";
            _Name.Pound = $"{_Name.Prefix}({_Angel.Name.Pound}-{_OfsetX}X{_OfsetY}-{_Rectangle.Name.Pound})";
            _Name.Newton = $"{_Name.Prefix}({_Angel.Name.Newton}-{_OfsetX}X{_OfsetY}-{_Rectangle.Name.Newton})";
            _Name.Kilogram = $"{_Name.Prefix}({_Angel.Name.Kilogram}-{_OfsetX}X{_OfsetY}-{_Rectangle.Name.Kilogram})";
            _Name.Ton = $"{_Name.Prefix}({_Angel.Name.Ton}-{_OfsetX}X{_OfsetY}-{_Rectangle.Name.Ton})";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] GetDominantSectionIndex()
        {
            // Passes a count of 3 to ConstHelper.CreateIndexArray.
            return ConstHelper.CreateIndexArray<int>(3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override GeometricSection GetDominantSection(int index)
        {
            return ConstHelper.GetSection<GeometricSection>(index);
        }
        /// <summary>
        /// Index 0 clears the flexure result text, 1 clears the axial one, and 5 to 10 clear the
        /// connection one. The type tests that follow do not depend on the index, so a section of
        /// any other type only clears results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (index == 0)
                FlexsionCheckResultStr = null;
            if (index == 1)
                AxialCheckResultStr = null;
            if (index is >= 5 and <= 10)
                ConnectionCheckResultStr = null;
            if (section is AnglesSection)
                ConstHelper.CopyAngleSection(_Angel, (AnglesSection)section);
            if (section is RectanglePipeSection)
                ConstHelper.CopyRectanglePipeSection((RectanglePipeSection)section, _Rectangle);
        }
        /// <summary>
        /// Base-line shift already applied, 0 at first; CreateParts moves the line only by the
        /// difference from it.
        /// </summary>
        private float _BaseLineShift;

        [MethodImpl(MethodImplOptions.NoInlining)]

        protected override void CreateParts()
        {
            // Max.Y 100, Min.Y −50 and Ibeta 5 give −25 − 5 = −30, so the first call moves −30. If
            // the shift later becomes −40, the next call moves −10, and a call with nothing
            // changed moves 0. _Rectangle and _Angel are both read without a null check.
            float shift = (float)(-(_Rectangle.Max.Y + _Rectangle.Min.Y) / 2 - _Angel.Ibeta);
            _Cross.CentralBaseLine.MoveWithoutProperty(new ZCoordinate(shift - _BaseLineShift, 0));
            _BaseLineShift = shift;

        }
        /// <summary>
        /// Each setter stores the value and reruns CreateParts; the name is not rebuilt here.
        /// </summary>
        public RectanglePipeSection Rectangle { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Rectangle; } [MethodImpl(MethodImplOptions.NoInlining)] set { _Rectangle = value; CreateParts(); } }
        public AnglesSection Angel { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Angel; } [MethodImpl(MethodImplOptions.NoInlining)] set { _Angel = value; CreateParts(); } }
        public float OfsetX { [MethodImpl(MethodImplOptions.NoInlining)] get { return _OfsetX; } [MethodImpl(MethodImplOptions.NoInlining)] set { _OfsetX = value; CreateParts(); } }
        public float OfsetY { [MethodImpl(MethodImplOptions.NoInlining)] get { return _OfsetY; } [MethodImpl(MethodImplOptions.NoInlining)] set { _OfsetY = value; CreateParts(); } }
        /// <summary>
        /// Returns an empty array whatever frames are passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return [];
        }
    }
}
