/*
 * Models two identical angles spaced in two directions, with name prefix "2C-T". The X spacing
 * feeds Ix, Iz, Ay and Az in AssingManuelSectionProperty. The Y spacing feeds Iy and the base-line
 * shift in CreateParts. CreateParts moves the cross-section's central base line by the change
 * since its last call, as recorded in _BaseLineShift, and skips the move while no angle is set.
 * The dominant-section methods use a count of two and accept only angle sections.
 */
using System;
using System.Runtime.CompilerServices;
using SectionDesigner;
using ZENTEZO;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FrameSections.GroupSections;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Numerics;
using UnitConversionLib;

namespace ZENTEZO.Structures.FrameSections.GroupSections
{
    public class SteelGroupSectionDoubleAngelsTwoSide : SteelGroupSection
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleAngelsTwoSide()
        {
            _Name.Prefix = "2C-T";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleAngelsTwoSide(AnglesSection angel, float aramesafex, float aramesafey)
        {
            _Name.Prefix = "2C-T";
            _Angel = angel;
            _ArMesafeX = aramesafex;
            _ArMesafeY = aramesafey;
            CreateParts();
        }
        /// <summary>
        /// Each slot gets "(2C-", the angle's Type, a space, its name in that unit, a hyphen, the X
        /// spacing, "X", the Y spacing and ")". X 10 and Y 20 end every slot in "-10X20)".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateName()
        {
            _Name.Millimetres = $"(2C-{_Angel.Type} {_Angel.Name.Millimetres}-{_ArMesafeX}X{_ArMesafeY})";
            _Name.Inch = $"(2C-{_Angel.Type} {_Angel.Name.Inch}-{_ArMesafeX}X{_ArMesafeY})";
            _Name.Meter = $"(2C-{_Angel.Type} {_Angel.Name.Meter}-{_ArMesafeX}X{_ArMesafeY})";
            _Name.Feet = $"(2C-{_Angel.Type} {_Angel.Name.Feet}-{_ArMesafeX}X{_ArMesafeY})";
            _Name.Pound = $"(2C-{_Angel.Type} {_Angel.Name.Pound}-{_ArMesafeX}X{_ArMesafeY})";
            _Name.Newton = $"(2C-{_Angel.Type} {_Angel.Name.Newton}-{_ArMesafeX}X{_ArMesafeY})";
            _Name.Kilogram = $"(2C-{_Angel.Type} {_Angel.Name.Kilogram}-{_ArMesafeX}X{_ArMesafeY})";
            _Name.Ton = $"(2C-{_Angel.Type} {_Angel.Name.Ton}-{_ArMesafeX}X{_ArMesafeY})";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] GetDominantSectionIndex()
        {
            return ConstHelper.CreateIndexArray<int>(2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override GeometricSection GetDominantSection(int index)
        {
            return ConstHelper.GetSection<AnglesSection>(index);
        }
        /// <summary>
        /// Sections other than AnglesSection return with nothing changed. The index is not read, so
        /// both positions copy into _Angel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is not AnglesSection) return;
            ConstHelper.CopyAngleSection(_Angel, (AnglesSection)section);
        }

        /// <summary>
        /// Shift already applied to the base line, 0 at first.
        /// </summary>
        private float _BaseLineShift;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateParts()
        {
            if (_Angel != null)
            {
                // Y spacing 20 and Ibeta 3 give −10 − 3 = −13. A later shift of −15 moves the line
                // by only −2, and changing the X spacing moves it by 0.
                float shift = (float)(-(_ArMesafeY*0.5f) - _Angel.Ibeta);
                _Cross.CentralBaseLine.MoveWithoutProperty(new ZCoordinate(shift - _BaseLineShift, 0));
                _BaseLineShift = shift;
            }
        }

        public AnglesSection Angel { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Angel; } [MethodImpl(MethodImplOptions.NoInlining)] set { _Angel = value; CreateParts(); } }

        public float AraMesafeX { [MethodImpl(MethodImplOptions.NoInlining)] get { return _ArMesafeX; } [MethodImpl(MethodImplOptions.NoInlining)] set { _ArMesafeX = value; CreateParts(); } }
        public float AraMesafeY { [MethodImpl(MethodImplOptions.NoInlining)] get { return _ArMesafeY; } [MethodImpl(MethodImplOptions.NoInlining)] set { _ArMesafeY = value; CreateParts(); } }
        /// <summary>
        /// Empty array for any input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return [];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingManuelSectionProperty()
        {
            // With geometric properties in use, _Cross is left as it is.
            if (_UsesGeometricPropertyFlag) return;
            // The X spacing plus a quarter of the height is the arm. X 10, height 80 and area 500
            // give 30² · 500 · 2 = 900000, plus 2 · Alpha.
            _Cross.Ix = (_ArMesafeX + _Angel.Height / 4) * _Angel.Area * (_ArMesafeX + _Angel.Height / 4) * 2 + _Angel.Alpha * 2;
            // Iy takes half the Y spacing. Y 20, width 60 and centre X 17 give 10 + 30 − 17 = 23,
            // squared 529, times Area · 2, plus 2 · Ibeta.
            _Cross.Iy = (_ArMesafeY / 2 + _Angel.Width / 2 - _Angel.LocalCoordinateCenter.X) * _Angel.Area * (_ArMesafeY / 2 + _Angel.Width / 2 - _Angel.LocalCoordinateCenter.X) * 2 + _Angel.Ibeta * 2;
            _Cross.Iz = (_ArMesafeX + _Angel.Height / 4) * _Angel.Area * (_ArMesafeX + _Angel.Height / 4) * 2 + _Angel.Alpha * 2;
            _Cross.A = _Angel.Area * 2;
            _Cross.ShearCoefficient = 2.0f;
            // The shear areas depend only on the X spacing and the thickness. The constants add 12
            // to the Ay sum and 11 to the Az sum, so an X spacing of 0 gives A · 2 / 12 and A · 2
            // / 11.
            _Cross.Ay = _Cross.A * _Cross.ShearCoefficient / ((float)Math.Pow(_Angel.Thickness, 2) * (float)Math.Pow(_ArMesafeX, 3) / 12 + 4.0f + (float)Math.Pow(_ArMesafeX, 2) * (float)Math.Pow(_Angel.Thickness, 2) / 2 + 5.0f + 3.0f);
            _Cross.Az = _Cross.A * _Cross.ShearCoefficient / ((float)Math.Pow(_Angel.Thickness, 2) * (float)Math.Pow(_ArMesafeX, 3) / 12 + 4.0f + 2 * _Angel.Thickness * (float)Math.Pow(_ArMesafeX, 2) / 2 + 4.0f + 3.0f);
        }
    }
}
