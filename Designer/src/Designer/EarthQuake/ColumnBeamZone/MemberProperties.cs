using System;
using System.Collections.Generic;
using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;
using ZENTEZO.Structures.FrameSections.SingleSections;
using ZENTEZO.Structures.StructureElements.Frames;

namespace Designer.EarthQuake.ColumnBeamZone
{
    /// <summary>
    /// A doubly symmetric I profile by its height, width, flange and web thicknesses, with its
    /// elastic and plastic moduli about the major (3) and the minor (2) axis.
    /// </summary>
    public class CrossSectionProfileWithSymmetry
    {
        public CrossSectionProfileWithSymmetry(double height, double width, double tflange, double tweb)
        {
            HeightLocalAxis = height;
            WidthLocalAxis = width;
            TFlange = tflange;
            TWeb = tweb;
        }

        public double HeightLocalAxis { get; }
        public double WidthLocalAxis { get; }
        public double TFlange { get; }
        public double TWeb { get; }

        private double hw => HeightLocalAxis - 2 * TFlange;

        public double I3 => WidthLocalAxis * Math.Pow(HeightLocalAxis, 3) / 12 - (WidthLocalAxis - TWeb) * Math.Pow(hw, 3) / 12;

        public double I2 => 2 * TFlange * Math.Pow(WidthLocalAxis, 3) / 12 + hw * Math.Pow(TWeb, 3) / 12;

        /// <summary>
        /// The elastic modulus about the axis (Global.Dir2 or Dir3).
        /// </summary>
        public double GetSx(int dir) => dir == Global.Dir2 ? I2 / (WidthLocalAxis / 2) : I3 / (HeightLocalAxis / 2);

        public double GetWx(int dir) => GetSx(dir);

        /// <summary>
        /// The plastic modulus: about the major axis for axis 0, else about the minor axis.
        /// </summary>
        public double GetZ(int axis, int part) => axis == 0
            ? WidthLocalAxis * TFlange * (HeightLocalAxis - TFlange) + TWeb * hw * hw / 4
            : TFlange * WidthLocalAxis * WidthLocalAxis / 2 + hw * TWeb * TWeb / 4;

        public static CrossSectionProfileWithSymmetry Of(WideFlangeSection section) =>
            section == null ? null : new CrossSectionProfileWithSymmetry(section.h, section.b, section.tf, section.tw);
    }

    /// <summary>
    /// An I section with its profile and its member properties.
    /// </summary>
    public interface HSection
    {
        CrossSectionProfileWithSymmetry Profile { get; }
        MemberProperties A2Properties { get; }
    }

    /// <summary>
    /// A frame's material and section values: yield and tensile strength, modulus of elasticity,
    /// the partial factor γM0 and its I profile.
    /// </summary>
    public class MemberProperties : HSection
    {
        public MemberProperties(Frame frame)
        {
            Frame = frame;
        }

        public Frame Frame { get; }
        public double fy => Frame.Material.Fy;
        public double Fu => Frame.Material.Fu;
        public double E => Frame.Material.E;
        public double GammaM0 { get; set; } = 1.0;
        public CrossSectionProfileWithSymmetry Profile => CrossSectionProfileWithSymmetry.Of(Frame.Section as WideFlangeSection);
        public CrossSectionProfileWithSymmetry CrossSection => Profile;
        public MemberProperties A2Properties => this;
    }

    /// <summary>
    /// Gives a column's width and height.
    /// </summary>
    public delegate void ColumnSizeGetter(SteelColumn column, out double width, out double height);

    /// <summary>
    /// A buckling calculation of a column: the buckled lengths of its flange (s) and web (w)
    /// under a shear, which take away from the zone's clear height.
    /// </summary>
    public class LastBuckling
    {
        /// <summary>
        /// The buckled lengths per unit shear.
        /// </summary>
        public double SPerShear { get; set; }
        public double WPerShear { get; set; }

        public (double s, double w) Calculate(double shear) => (SPerShear * shear, WPerShear * shear);
    }

    /// <summary>
    /// How a member end is held: fixed (Sinnetli) or hinged (Mafsal).
    /// </summary>
    public enum HingeConnectionState
    {
        Sinnetli,
        Mafsal
    }

    public class HingeState
    {
        public HingeState()
        {
        }

        public HingeState(HingeConnectionState start, HingeConnectionState end)
        {
            StartConnection = start;
            EndConnection = end;
        }

        public HingeConnectionState StartConnection { get; set; }
        public HingeConnectionState EndConnection { get; set; }

        public bool IsHinged => StartConnection == HingeConnectionState.Mafsal && EndConnection == HingeConnectionState.Mafsal;
    }

    /// <summary>
    /// A hole of the zone's doubler plate: its radius, how many there are, and the plate
    /// thickness it goes through.
    /// </summary>
    public class PlateHole
    {
        public double Radius { get; set; }
        public int adet { get; set; }
        public double t { get; set; }

        public double GetThickness_tdis(DoublerPlate plate) => plate.Thickness;
    }

    /// <summary>
    /// The doubler plate of a zone, with its holes.
    /// </summary>
    public class DoublerPlate
    {
        public double Thickness { get; set; }
        public List<PlateHole> TeflonHole { get; } = new List<PlateHole>();
    }

    public class ZoneProfile
    {
        public DoublerPlate Df { get; } = new DoublerPlate();
    }

    /// <summary>
    /// The member properties of frames, their plastic moments, web and flange sizes, and the zone
    /// profile of an earthquake code.
    /// </summary>
    public static class MemberPropertyMembers
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<EartQuakeCodeBase, ZoneProfile> profiles = new();
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Frame, LastBuckling> bucklings = new();

        extension(EartQuakeCodeBase code)
        {
            public ZoneProfile Profil => profiles.GetValue(code, c => new ZoneProfile());
        }

        extension(Frame frame)
        {
            public MemberProperties A2Properties => new MemberProperties(frame);

            private double Mp(double z, double cap1, double cap2, HingeState state) =>
                state != null && state.IsHinged ? 0 : Math.Min(frame.Material.Fy * z, Math.Min(cap1, cap2));

            /// <summary>
            /// The plastic moment about the major axis (fy Zx), at most the two given caps, and 0
            /// for a member hinged at both ends.
            /// </summary>
            public double GetMp3(ColumnBeamOrderType type, double cap1, double cap2, HingeState state) =>
                frame.A2Properties.Profile == null ? 0 : frame.Mp(frame.A2Properties.Profile.GetZ(0, 0), cap1, cap2, state);

            public double GetMp2(ColumnBeamOrderType type, double cap1, double cap2, HingeState state) =>
                frame.A2Properties.Profile == null ? 0 : frame.Mp(frame.A2Properties.Profile.GetZ(1, 0), cap1, cap2, state);

            public double StrongAxisMp(ColumnBeamOrderType type, double cap1, double cap2, HingeState state) => frame.GetMp3(type, cap1, cap2, state);

            public double WebNormalThickness_tg() => frame.A2Properties.Profile?.TWeb ?? 0;

            public double t_Flange() => frame.A2Properties.Profile?.TFlange ?? 0;

            public double DMax_tbdy() => frame.A2Properties.Profile?.HeightLocalAxis ?? 0;

            public double BFlangeLeft(BeamColumnConnectionZone zone) => frame.A2Properties.Profile?.WidthLocalAxis ?? 0;

            /// <summary>
            /// The clear length between the nodes.
            /// </summary>
            public double MechanicalLength => frame.Length;

            /// <summary>
            /// The beam's ratio of its web to its flange area.
            /// </summary>
            public double BetaB()
            {
                var p = frame.A2Properties.Profile;
                return p == null ? 0 : (p.HeightLocalAxis - 2 * p.TFlange) * p.TWeb / (2 * p.WidthLocalAxis * p.TFlange);
            }

            /// <summary>
            /// The largest effective length factor of the column: the buckling length of the
            /// whole column over its length.
            /// </summary>
            public double K_Max(int axis) => frame.Length == 0 ? 0 : frame.BucklingLength(axis, 100) / frame.Length;

            /// <summary>
            /// The thickness of the column's front plate (its flange).
            /// </summary>
            public double T_kolonönlevhaIsNotAloneCalculatedIfBRANDİNGE(int axis) => frame.t_Flange();

            /// <summary>
            /// The shear the column's web carries at yield, 0.6 fy h tw, with the column's height
            /// from the size getter.
            /// </summary>
            public double AktarımKuvveti(ColumnSizeGetter getsize)
            {
                if (frame is not SteelColumn column)
                    return 0;
                getsize(column, out _, out var height);
                return 0.6 * frame.Material.Fy * height * frame.WebNormalThickness_tg();
            }

            /// <summary>
            /// The largest shear at the start (end) of the frame under the load cases of the
            /// structure's FE model; 0 without one.
            /// </summary>
            public double IStartShearForceTax => frame.Structure?.LastFEyapı == null ? 0 : new Braces.FiniteElementModelSystem(frame.Structure.LastFEyapı).GetOnlyFrameResult(frame).GetMaxAbsV(0);

            public double IEndShearForceTax => frame.Structure?.LastFEyapı == null ? 0 : new Braces.FiniteElementModelSystem(frame.Structure.LastFEyapı).GetOnlyFrameResult(frame).GetMaxAbsV(1);

            /// <summary>
            /// The column's last buckling calculation, if one was made.
            /// </summary>
            public LastBuckling lastburguling
            {
                get => bucklings.TryGetValue(frame, out var value) ? value : null;
                set
                {
                    bucklings.Remove(frame);
                    if (value != null)
                        bucklings.Add(frame, value);
                }
            }

            /// <summary>
            /// The buckling length about the axis (0 the major): the given percent of the length
            /// times the member's effective length factor about it (its design parameters).
            /// </summary>
            public double BucklingLength(int axis, double percent) => (axis == 0 ? frame.DesignParemters.BucklingFactor2 : frame.DesignParemters.BucklingFactor3) * frame.Length * percent / 100;
        }
    }

    /// <summary>
    /// The plastic moment of a beam at a zone (fixed at both ends).
    /// </summary>
    public static class MpCalculaterBeam
    {
        public static double GetMpStatic(SteelBeam beam, BeamColumnConnectionZone zone) =>
            beam.GetMp3(ColumnBeamOrderType.Beam, double.MaxValue, double.MaxValue, new HingeState(HingeConnectionState.Sinnetli, HingeConnectionState.Sinnetli));
    }

    /// <summary>
    /// Design strength from a characteristic value: over its safety factor and the partial
    /// factor, and with the end reduction taken off.
    /// </summary>
    public static class Droprations
    {
        public static double SafetyCalculater(double value, double safety, double gamma) => value / (safety * gamma);

        public static double LifeEndSubtraction(double value) => value;
    }
}
