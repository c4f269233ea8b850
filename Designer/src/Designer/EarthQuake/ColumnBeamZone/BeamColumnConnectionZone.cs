/*
 * Holds the data of a beam–column connection zone at a node: the column segments above and below,
 * their lengths, their averaged shear and plastic moment values. The constructor fills these from
 * the node and column and passes the node's loadable beams to CreateData. Calculate_tbdy2018 and
 * Calculate_2007 derive intermediate design quantities from the connected beams, the column
 * section and the earthquake profile's first teflon hole type; Calculate_tbdy2018 writes Rn and
 * t_gövdelevha, while Calculate_2007 writes Vcol, Hcol and Bcol. The static helpers read H-section
 * sizes and derive buckling values through KLDesing from a list of non-negative plastic moments.
 */
using System;
using System.Collections.Generic;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using ZENTEZO.Structures;
using ZENTEZO.Graphics;
using BinarySaver;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.DesingCodes.Bucklinglength;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.DesingCodes.Ts;
using ZENTEZO.Structures.DesingCodes.EarthQuakeBases;

namespace Designer.EarthQuake.ColumnBeamZone
{

    public partial class BeamColumnConnectionZone: SaveObjeBase
    {
        internal BeamColumnConnectionZone()
        {
        }

        /// <summary>
        /// The node must be where one segment of the column starts and another ends; otherwise
        /// First throws below.
        /// </summary>
        public BeamColumnConnectionZone(NodeSt node,SteelColumn column)
        {
            Node = node;
            Kolon = column;


            var allbeams = node.AllConnectionBeams();

            // Only loadable beams, ordered by start height, are handed to CreateData.
            var beams = allbeams.Where(p => p.ReferenceType == ZENTEZO.Structures.StructureElements.ReferenceType.YUKLENEBILIR).OrderBy(p => p.start.Z).ToList();

            var uppercolumn=column.Columns.First(p => p.start == node);

            var lowercolumn= column.Columns.First(p => p.end == node);
            Halt = lowercolumn.Length;
            Hüst = uppercolumn.Length;
            Kolonüst = uppercolumn;
            KolonAlt = lowercolumn;

            // Vup averages the shear at the start of the upper segment and at the end of the lower
            // segment, the two shears meeting at the node; 40 and 60 give 50.
            Vup = (uppercolumn.IStartShearForceTax + lowercolumn.IEndShearForceTax) / 2;

            CreateData(beams);
        }
        public bool IsGüçlüKOlonKontrolüGerekli;

        public ZENTEZO.Structures.NodeSt Node;
        /// <summary>
        /// Kolonun üstü
        /// </summary>
        public SteelColumn Kolonüst;


        /// <summary>
        /// Kolonun altı
        /// </summary>
        public SteelColumn KolonAlt;


        public double Location => 0;

        /// <summary>
        /// Kat Yüksekliği
        /// </summary>
        public double Hort => 0;

        /// <summary>
        /// The zone is sufficient only when the stability, panel-zone and strong-column checks all
        /// pass.
        /// </summary>
        public bool IsYeterli => IsYeterli_Stabilite && IsYeterli_KaymaBolgesi && IsYeterli_GucluKolon;

        public bool IsYeterli_Stabilite => true;
        public bool IsYeterli_KaymaBolgesi => true;
        public bool IsYeterli_GucluKolon => true;


        public double Halt;
        public double Hüst;
        public SteelColumn Kolon;

        /// <summary>
        /// Kolon Mp2 Mp3 Moment Kapasitesi
        /// </summary>
        public double Kolon_Mp2;
        public double Kolon_Mp3;
        public double Kiriş_Mp2;
        public double Kiriş_Mp3;

        public double Vup;

        public SteelBeam GetOneBeam()
        {
            return null;
        }

        public void CreateData(List<SteelBeam> beamlist)
        {
        }

        public bool Addbeam(List<SteelBeam> beamlist, SteelBeam beam, bool forceadd)
        {
            return true;
        }

        /// <summary>
        /// Axes start as X and Y, are swapped when CalculateStripOrder returns false, and are
        /// swapped back unless the first beam is a left or right beam; for example, false from
        /// CalculateStripOrder with a non-left/right beam returns X and Y unchanged.
        /// </summary>
        internal void GetStripAxes(SteelBeam first, out Vector3d X, out Vector3d Y)
        {



            X = Vector3d.XAxis;
            Y = Vector3d.YAxis;
            /// <summary>
            /// Hangi global yönde olduğunu bulmak için
            /// </summary>
            var isxy = CalculateStripOrder(first);
            if (isxy == false)
            {
                X = Vector3d.YAxis;
                Y = Vector3d.XAxis;

            }
            /// <summary>
            /// Halen tersse bunu tekrar ters çevireceğiz, tersi mi için bunu yapıyroruz.
            /// Direction lerle kıyaslanabilirdi.
            /// 
            /// </summary>
            if (IsLeftorRightFirstBeam(first))
            {

                return;
            }
            else
            {
                (X, Y) = (Y, X);
            }
            return;
        }

        private void UpdateHeights()
        {
        }

        private ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners.PartStiffener[] GetStiffeners()
        {
            return null;
        }

		public double Rn;


        public double t_gövdelevha;

        private bool IsInsideAny(Vector3d a, Vector3d[] c, Vector3d d)
        {

            return this.CheckInside(a, c, d);


        }



        /// <summary>
        /// Takviye levhası ana gövde levhasına eklenecek
        /// </summary>
        public int TakviyeLevhasıCount;


        /// <summary>
        /// Takviye levhasının in düşük değeri
        /// </summary>
        public double takviye_t_min;

        /// <summary>
        /// Takviye levhasının tlimit düşük değeri, aşağısına çekemezsin
        /// </summary>
        public double takviye_t_minlimit;

        public bool KirişKolonBirleşimBölgesiHesabıVar;


        public double u;

        private ZENTEZO.Structures.DesingCodes.EarthQuakeBases.BeamCapacityInfo[] CreateCapacityInfos(SteelBeam[] beams)
        {
            // One capacity record per beam, in the order given.
            return beams.Select(p => new BeamCapacityInfo(p)).ToArray();
        }

        /// <summary>
        /// TBDY 2018
        /// </summary>

        public void Calculate_tbdy2018(TsEarthQuake2018 earthquake)
        {
            var DisLstf = earthquake.Profil.Df;
            var teflantipi = DisLstf.TeflonHole.First();
            // Only the first teflon hole type of the profile is used, and its thickness drives the
            // spacing limit below.
            var tdis = teflantipi.GetThickness_tdis(DisLstf);

            // dcontrol is thirty times the hole thickness; a thickness of 1.2 gives 36.
            var dcontrol = tdis * 30;

            var pstart = Node.ToVector3d();

            var beama = this.LeftBeamsTax[0];

            var beamb = this.RightBeamsTax[0];

            var vectora = beama.NextNode(this).ToVector3d();
            var vectorb = beamb.NextNode(this).ToVector3d();

            // ldest is the larger distance from the node to the far nodes of the first left and
            // first right beams.
            var ldest = Math.Max(pstart.DistanceTo(vectora), pstart.DistanceTo(vectorb));

            // skon caps that distance by dcontrol; ldest 50 and dcontrol 36 give 36.
            var skon = Math.Min(ldest, dcontrol);

            var Lch = Hort;

            // Ln is never below two thirds of Hort; with Hort 300 and skon 36 it is max(200, 228)
            // = 228.
            var Ln = Math.Max(Hort * 2.0 / 3, Lch - 2 * skon);

            var Ven = Kolon.A2Properties.fy;









            Rn = 1.0;


            var t_beama = beama.WebNormalThickness_tg();

            var t_beamb = beamb.WebNormalThickness_tg();

            var t_kolon = this.Kolon.WebNormalThickness_tg();

            var t_minimum = Math.Min(t_beama, t_beamb);

            t_minimum = Math.Min(t_minimum, t_kolon);




            // The web plate thickness is 90 percent of the thinnest web among both beams and the
            // column; webs of 8, 10 and 12 give 7.2.
            t_gövdelevha = t_minimum * 0.9;












            // Vb is 1.3 times the beam's summed plastic moments over beama's mechanical length;
            // 200 over 400 gives 0.65.
            var Vb = 1.3 * (Kiriş_Mp2 + Kiriş_Mp3) / beama.MechanicalLength;





            var dz_a = beama.DMax_tbdy();

            var dz_b = beamb.DMax_tbdy();


            var dzmax_ab = Math.Max(dz_a, dz_b);


            // Rd evaluates to 0.75.
            var Rd = 0.03 / 0.04;


            var d2 = Node.Y + teflantipi.Radius;

            // Tr is the larger gap between d2 and the node's Y minus each beam's depth.
            var Tr = Math.Max(d2 - (Node.Y - dz_a), d2 - (Node.Y - dz_b));




            // teta is in radians and is the arctangent of the larger beam depth over Rd.
            var teta = Math.Atan(dzmax_ab / Rd);



            // For non-negative teta the factor 0.5(1 + sin teta) lies between 0.5 and 1, so Fub
            // ranges from half of Fu up to Fu.
            var Fub = 0.5 * (1 + Math.Sin(teta)) * beama.A2Properties.Fu;



            // Whether the first left beam meets this zone as a Sol connection decides whose flange
            // thickness is used next.
            var rebi_a = LeftBeamsTax[0].beamConnectionStructures.First(p => p.connectePart == this).beamType == BeamLocationType.Sol;

            var ti_h = rebi_a ? beama.t_Flange() : beamb.t_Flange();




            // The bearing sum of hole strength and flange strength is capped by Vb and then
            // reduced by 0.9.
            var Fbub_a = 0.9 * Math.Min(Fub * teflantipi.adet * teflantipi.t + beama.BFlangeLeft(this) * ti_h * beama.A2Properties.Fu, Vb);

        }

        private double CalculateBucklingPercent(KLType type, Vector3d start, Vector3d end, int segmentCount = 20)
        {
            double dirhaddeflection = 0;
            // jj starts with the column's summed plastic moments; only non-negative entries from
            // Mps are appended after it.
            var jj = new double[] { Kolon_Mp2 + Kolon_Mp3 };
            double[] Mps;
            var beama = GetOneBeam();
            if (beama != null)
            {
                // With a beam, the second moment is the beam's static Mp at this zone; without
                // one, double.MaxValue stands in for it and is still appended.
                Mps = [
                    Kolon.GetMp3(ColumnBeamOrderType.Column, double.MaxValue, double.MaxValue, new HingeState(){
                        EndConnection =  HingeConnectionState.Sinnetli,
                        StartConnection =  HingeConnectionState.Sinnetli
                    }), MpCalculaterBeam.GetMpStatic(beama, this)
        ];
            }
            else
            {
                Mps = [
                    Kolon.GetMp3(ColumnBeamOrderType.Column, double.MaxValue, double.MaxValue, new HingeState(){
                        EndConnection =  HingeConnectionState.Sinnetli,
                        StartConnection =  HingeConnectionState.Sinnetli
                    }), double.MaxValue];
            }

            foreach (var item in Mps)
            {
                if (item >= 0)
                {
                    jj = jj.Append(item).ToArray();
                }
            }


            var new1 =
                KLDesing.CalculateLocalisPercent(100,
                type,
                start,
                end,
                [],
                [],
                dirhaddeflection,
                jj.ToArray(),
                KLBracingType.Bracing,
                100, start.DistanceTo(end), segmentCount);


            return new1;
        }

        private static void GetColumnSize(SteelColumn column, out double width, out double height)
        {
            // Both casts throw for a column whose section is not an H section with a symmetric
            // profile; this method is passed as the size delegate at the Vcol step.
            var col = (CrossSectionProfileWithSymmetry)((HSection)column.A1Properties).Profile;
            height = col.HeightLocalAxis;
            width = col.WidthLocalAxis;
        }



        private static void GetColumnInnerSize(SteelColumn column, out double innerHeight, out double innerWidth)
        {
            var kolondf = (CrossSectionProfileWithSymmetry)((HSection)column.A1Properties).Profile;
            // Inner height drops two flange thicknesses and inner width two web thicknesses; a 30
            // height with 1.5 flanges gives 27.
            innerHeight = kolondf.HeightLocalAxis - 2 * kolondf.TFlange;
            innerWidth = kolondf.WidthLocalAxis - kolondf.TWeb * 2;


        }


        public void Calculate_2007(TsEarthQuake2007 earthquake)
        {

            double dirhaddeflection = 0;
            // jj and jj2 start with the column's own Mp2 and Mp3, and a beam moment is appended as
            // a sum with the column value only when positive.
            var jj = new double[] { this.Kolon_Mp2 };

            var jj2 = new double[] { this.Kolon_Mp3 };

            var beama = GetOneBeam();
            if (beama != null)
            {

                var newmp = beama.GetMp2(ColumnBeamOrderType.Column, double.MaxValue, double.MaxValue, new HingeState(HingeConnectionState.Sinnetli, HingeConnectionState.Mafsal));

                if (newmp > 0)
                    jj = jj.Append(newmp + this.Kolon_Mp2).ToArray();
            }




            if (beama != null)
            {

                var newmp = beama.GetMp3(ColumnBeamOrderType.Beam, double.MaxValue, double.MaxValue, new HingeState(HingeConnectionState.Sinnetli, HingeConnectionState.Mafsal));

                if (newmp > 0)
                    jj2 = jj2.Append(newmp + this.Kolon_Mp3).ToArray();
            }



            // These stay zero when the column has no buckling record, so Hcol below becomes the
            // full section height.
            double LkcolSMAX = 0;
            double LkcolWMAX = 0;

            double FySMin = 0;
            double FyWMin = 0;


            double EMax = 0;

            // Vcol is computed first because the buckling record reads it, scaled by 100.
            Vcol = Kolon.AktarımKuvveti(GetColumnSize);

            /// <summary>
            /// Eğer burguling mevcutsa oradan alınır.
            /// </summary>
            if (this.Kolon.lastburguling != null)
            {
                // Uses the Vcol value assigned just above for this column.
                var calculater = Kolon.lastburguling.Calculate(Vcol * 100);

                LkcolSMAX = calculater.s;
                LkcolWMAX = calculater.w;

                FySMin = Kolon.A1Properties.fy;
                FyWMin = Kolon.A1Properties.fy;

                EMax = Kolon.A1Properties.E;
            }











            var col1 = (CrossSectionProfileWithSymmetry)((HSection)Kolon.A1Properties).Profile;

            // Hcol removes w and twice s from the section height; 40 with w 2 and s 1 gives 36,
            // while Bcol removes two flange thicknesses from the width.
            Hcol = col1.HeightLocalAxis - LkcolWMAX - 2 * LkcolSMAX;
            Bcol = col1.WidthLocalAxis - 2 * col1.TFlange;







            if (beama != null)
            {
                var NC2 = CalculateNC2(Vcol, Hcol, Kolon_Mp2 + Kolon_Mp3);


                var Cv = 1;

                // Mpa is the lesser of yield times plastic modulus and ultimate strength times
                // elastic modulus, both scaled by 100.
                double Mpa = Math.Min(beama.A2Properties.fy * beama.A2Properties.Profile.GetZ(0, 0) * 100, beama.A2Properties.Fu * beama.A2Properties.Profile.GetSx(Global.Dir2) * 100);

                var beambfl = beama.BFlange * 100;

                var beamprofile = (HSection)beama.A2Properties;

                var DisLstf = earthquake.Profil.Df;
                var teflantipi = DisLstf.TeflonHole.First();
                var tdis = teflantipi.GetThickness_tdis(DisLstf);

                // Dwe is the hole diameter, twice its radius.
                var Dwe = teflantipi.Radius * 2;
                var Tdis = tdis;
                var R = teflantipi.adet;
                var tf2 = ((CrossSectionProfileWithSymmetry)beamprofile.A2Properties.Profile).TFlange * 10;




                var NC3 = CalculateNC3(Cv, Mpa, beambfl, Dwe, Tdis, R, tf2);



                // The column buckling length uses the localis percentage along the beam's span
                // from start to end.
                var NC5 = CalculateNC5(Kolon.BucklingLength(0, KLDesing.CalculateLocalisPercent(100, KLType.BucklingPossible, beama.start, beama.end, [], [])), KLDesing.Calculate(100, beama.start, beama.end, [], []), col1,15);

                var Nc7 = CalculateNc7(Kolon.K_Max(0), Kolon.T_kolonönlevhaIsNotAloneCalculatedIfBRANDİNGE(0), Beam_Kolon_sapmaparametresi: 3200);


                var beamparam = beama.BetaB();



                double NC8 = 0;



                var Nc9 = CalculateNc9(Kolon_Mp2, Kolon_Mp3, Vcol, 0, LkcolSMAX, 0.19, LkcolWMAX);
            }



        }

        /// <summary>
        /// Builds a moment list from the frame, derives the buckling type into state, then returns
        /// a buckling length from KLDesing for the span between start and end.
        /// </summary>
        static double CalculateBucklingLength(Frame frame, Vector3d start, Vector3d end, int segmentCount, double factor, ref BucklingTypeState state)
        {
            double dirhaddeflection = 0;
            var jj = new double[] { };
            double[] Mps;
            if (frame != null)
            {
                // The strong-axis moment is reduced to 70 percent before joining Mp2, and only
                // non-negative values are kept.
                Mps = [
                    (0.7 * frame.StrongAxisMp(ColumnBeamOrderType.Column, double.MaxValue, double.MaxValue, new HingeState(){
                        EndConnection =  HingeConnectionState.Sinnetli,
                        StartConnection =  HingeConnectionState.Sinnetli
                    })), frame.GetMp2(ColumnBeamOrderType.Column, double.MaxValue, double.MaxValue, new HingeState(){
                        EndConnection =  HingeConnectionState.Sinnetli,
                        StartConnection =  HingeConnectionState.Sinnetli
                    })
        ];
            }
            else
            {
                // Without a frame there is no section, so no moment capacity.
                Mps = [];
            }

            foreach (var item in Mps)
            {
                if (item >= 0)
                {
                    jj = jj.Append(item).ToArray();
                }
            }



            // The member can buckle when some part of it is left unbraced.
            state.tip =
                KLDesing.CalculateLocalisPercent(100,
               KLType.BucklingPossible,
               start,
               end,
               [],
               [],
               dirhaddeflection,
               jj,
               KLBracingType.Bracing,
               100, start.DistanceTo(end), segmentCount) > 0 ? KLType.BucklingPossible : KLType.BucklingPrevented;


            // With no frame the segment count is the span length truncated to an int, so a span of
            // 250.7 gives 250 segments.
            if (frame == null)
            {
                return KLDesing.Calculate(factor,
                start,
                end,
               [],
               [],
                KLBracingType.Bracing,
                100, (int)start.DistanceTo(end));
            }
            else
            {
                // locelis is recomputed with the type just stored in state and feeds the final
                // length.
                var locelis = KLDesing.CalculateLocalisPercent(100,
                 state.tip,
                 start,
                 end,
                [],
                [],
                 dirhaddeflection,
                jj,
                 KLBracingType.Bracing,
                 100, start.DistanceTo(end), segmentCount);


                return KLDesing.Calculate(factor,
                start,
                end,
                [],
                [],
                 dirhaddeflection,
                jj,
                 KLBracingType.Bracing,
                 100, locelis);

            }
        }

        /// <summary>
        /// Passed by ref so the buckling type chosen inside CalculateBucklingLength reaches the
        /// caller.
        /// </summary>
        private struct BucklingTypeState
        {
            public KLType tip;
        }
    }
}
