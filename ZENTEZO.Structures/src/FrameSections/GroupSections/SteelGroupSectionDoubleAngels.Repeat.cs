/*
 * Models a built-up member of two identical angles set a given spacing apart, with name prefix
 * "2C". The angle in _Angel and the spacing in _AraMesafe feed UpdateName, which writes every
 * unit-specific name. They also feed AssingManuelSectionProperty, which fills _Cross with area,
 * inertias and shear areas unless geometric properties are in use. The full constructor and both
 * setters call CreateParts, which has no body here, so changing a value only stores it until those
 * methods run again. Dominant-section lookups go through ConstHelper with a count of two.
 */
using System;
using System.Runtime.CompilerServices;
using SectionDesigner;
using ZentezoGeometry;
using ZentezoGeometry._3D;
using ZENTEZO;
using ZENTEZO.Drawing;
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
   public class SteelGroupSectionDoubleAngels : SteelGroupSection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleAngels()
        {
            _Name.Prefix = "2C";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SteelGroupSectionDoubleAngels(AnglesSection angel, float aramesafe)
        {
            _Name.Prefix = "2C";
            _Angel = angel;
            _AraMesafe = aramesafe;
            CreateParts();
        }
        /// <summary>
        /// Each unit slot gets "(2C ", the angle's name in that unit, a hyphen, the spacing and
        /// ")". With spacing 10 every slot ends in "-10)". The spacing is not converted per unit,
        /// and its float text follows the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void UpdateName()
        {
            _Name.Millimetres = $"(2C {_Angel.Name.Millimetres}-{_AraMesafe})";
            _Name.Inch = $"(2C {_Angel.Name.Inch}-{_AraMesafe})";
            _Name.Meter = $"(2C {_Angel.Name.Meter}-{_AraMesafe})";
            _Name.Feet = $"(2C {_Angel.Name.Feet}-{_AraMesafe})";
            _Name.Pound = $"(2C {_Angel.Name.Pound}-{_AraMesafe})";
            _Name.Newton = $"(2C {_Angel.Name.Newton}-{_AraMesafe})";
            _Name.Kilogram = $"(2C {_Angel.Name.Kilogram}-{_AraMesafe})";
            _Name.Ton = $"(2C {_Angel.Name.Ton}-{_AraMesafe})";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int[] GetDominantSectionIndex()
        {
            // Passes a count of 2 to ConstHelper.CreateIndexArray and returns its result.
            return ConstHelper.CreateIndexArray<int>(2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override GeometricSection GetDominantSection(int index)
        {
            // Only the index reaches ConstHelper; no field of this instance is read.
            return ConstHelper.GetSection<AnglesSection>(index);
        }
        /// <summary>
        /// Only an AnglesSection is accepted, and any other type returns with nothing changed. The
        /// index is not read, so both positions go to the same _Angel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetDominantSection(GeometricSection section, int index)
        {
            if (section is not AnglesSection) return;
            ConstHelper.CopyAngleSection(_Angel, (AnglesSection)section);
        }
        /// <summary>
        /// Stores the thickness and nothing else; no name or property is recomputed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetGussetPlateThickness(float thickness)
        {
            _GussetPlateThickness = thickness;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void CreateParts()
        {
        }
        public AnglesSection Angel { [MethodImpl(MethodImplOptions.NoInlining)] get { return _Angel; } [MethodImpl(MethodImplOptions.NoInlining)] set { _Angel = value; CreateParts(); } }

        public float AraMesafe { [MethodImpl(MethodImplOptions.NoInlining)] get { return _AraMesafe; } [MethodImpl(MethodImplOptions.NoInlining)] set { _AraMesafe = value; CreateParts(); } }
        /// <summary>
        /// Returns an empty array whatever frames are passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DetailBase[] CreateDetails(Frame mainframe, Frame[] frames)
        {
            return [];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AssingManuelSectionProperty()
        {
            // When geometric properties are in use, the values already in _Cross stay as they are.
            if (_UsesGeometricPropertyFlag) return;
            // Ix and Iz use the same expression. With spacing 10 and Height 80: (10 +
            // 20)² · Area · 2, plus 2 · Alpha.
            _Cross.Ix = (_AraMesafe + _Angel.Height / 4) * _Angel.Area * (_AraMesafe + _Angel.Height / 4) * 2 + _Angel.Alpha * 2;
            // The Iy arm is half the spacing plus half the angle width minus the local centre X.
            // Spacing 10, width 60 and centre X 17 give 5 + 30 − 17 = 18, so 18² · Area · 2, plus
            // 2 · Ibeta.
            _Cross.Iy = (_AraMesafe / 2 + _Angel.Width / 2 - _Angel.LocalCoordinateCenter.X) * _Angel.Area * (_AraMesafe / 2 + _Angel.Width / 2 - _Angel.LocalCoordinateCenter.X) * 2 + _Angel.Ibeta * 2;
            _Cross.Iz = (_AraMesafe + _Angel.Height / 4) * _Angel.Area * (_AraMesafe + _Angel.Height / 4) * 2 + _Angel.Alpha * 2;
            // The area is twice the single angle's; Ay and Az below both start from this A.
            _Cross.A = _Angel.Area * 2;
            _Cross.ShearCoefficient = 2.0f;
            // Ay and Az divide A · 2 by a sum in thickness t and spacing s, and the constant terms
            // add 12 for Ay and 11 for Az. With t 5 and s 10 the Ay sum is 25 · 1000 / 12 + 100 ·
            // 25 / 2 + 12 ≈ 3345.3, and the Az sum is 2083.3 + 500 + 11 ≈ 2594.3. Spacing 0 still
            // leaves a positive sum, so neither divides by zero.
            _Cross.Ay = _Cross.A * _Cross.ShearCoefficient / ((float)Math.Pow(_Angel.Thickness, 2) * (float)Math.Pow(_AraMesafe, 3) / 12 + 4.0f+ (float)Math.Pow(_AraMesafe, 2) * (float)Math.Pow(_Angel.Thickness, 2) / 2 + 5.0f + 3.0f);
            _Cross.Az = _Cross.A * _Cross.ShearCoefficient / ((float)Math.Pow(_Angel.Thickness, 2) * (float)Math.Pow(_AraMesafe, 3) / 12 + 4.0f + 2.0f * _Angel.Thickness * (float)Math.Pow(_AraMesafe, 2) / 2 + 4.0f + 3.0f);
        }
    }
}
