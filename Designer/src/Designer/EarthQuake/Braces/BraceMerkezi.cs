/*
 * Checks one brace in two steps. Calculate reads the first load case into a Steel3Code member
 * check, then picks a drift-limit path by the earthquake standard in the brace settings. Each path
 * chooses a limit set, which is tighter when HasOneBraceKral is set. It then places the larger
 * drift below Ycr, between Ycr and Ypl, or beyond, and passes displacements and scaled limits to
 * an IRigidityControl. The 2007 and 2018 paths run the same steps, and CalculateFromFrame does the
 * same from the frame's LDeplasman1 and LDeplasman3 values. GetTwoColumn picks two bay columns on
 * the side where a rise is found, and IsBraceSafe judges the brace from the frame drifts and from
 * Steel3Code, which Calculate sets.
 */
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using Designer.EarthQuake.Braces;
using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.DesingCodes.Ts;

namespace Designer.EarthQuake.Braces
{
    public class BraceMerkezi : BraceGroupBase
    {
        /// <summary>
        /// The brace, its bay and the earthquake code it is designed by.
        /// </summary>
        public BraceInfo Brace { get; set; } = new BraceInfo();

        public BraceFrame Frame => Brace.Frame;

        /// <summary>
        /// The section values of the brace profile, null without a profile.
        /// </summary>
        public BraceProfile Profile { get; set; }

        /// <summary>
        /// The brace's length as designed.
        /// </summary>
        public double Boyut { get; set; }

        /// <summary>
        /// The steel code check of the brace, after Calculate.
        /// </summary>
        public Steel3Code Steel3Code { get; set; }

        /// <summary>
        /// The larger of the two drifts, after Calculate.
        /// </summary>
        public float MaxD { get; set; }

        /// <summary>
        /// The bay has a single (king) brace, whose drift limits are tighter.
        /// </summary>
        public bool HasOneBraceKral { get; set; }

        /// <summary>
        /// BraceMerkezi hesabı
        /// </summary>
        public void Calculate()
        {
            // Without a profile nothing is computed: Steel3Code, Boyut and MaxD keep their
            // previous values and no drift limits are applied.
            if (this.Profile == null) return;

            // Only the first load case of the settings feeds the member check; the earthquake
            // cases are read later by the standard-specific methods.
            LoadCasesCalculations bLs = Brace.BaseSettings.LoadCases[0];

            if (bLs == null)
            {
                throw new ArgumentNullException("BraceMerkezi.Hesapla. Brace yük durumları yok!");
            }

            // The same length is passed to the member check as lM.
            this.Boyut = Brace.Length;

            // Nu takes the negative magnitude of the axial force, so an N of +120 or -120 both
            // give -120; CM is fixed at 1.0.
            Steel3Code steelDesigner = new Steel3Code
            {
                CM = 1.0f,
                Nu = -Math.Abs(bLs.N.Value),
                Mu = bLs.M.Value,
                Vu = bLs.V.Value,
                lM = Brace.Length
            };
            // Each axis' elastic modulus is copied to all three parts (ustFlans, altFlans, govde),
            // while Sw takes the plastic modulus about Y.
            steelDesigner.Olcums.A = this.Profile.A;
            steelDesigner.Olcums.eksen = Axis.bi_X;
            steelDesigner.Olcums.Iw = this.Profile.Iw;
            steelDesigner.Olcums.J = this.Profile.J;
            steelDesigner.Olcums.Sw = this.Profile.WPlastic.Y.Value;
            steelDesigner.Olcums.W.X.ustFlans = this.Profile.WElastic.X.Value;
            steelDesigner.Olcums.W.X.altFlans = this.Profile.WElastic.X.Value;
            steelDesigner.Olcums.W.X.govde = this.Profile.WElastic.X.Value;
            steelDesigner.Olcums.W.Y.ustFlans = this.Profile.WElastic.Y.Value;
            steelDesigner.Olcums.W.Y.altFlans = this.Profile.WElastic.Y.Value;
            steelDesigner.Olcums.W.Y.govde = this.Profile.WElastic.Y.Value;
            steelDesigner.Olcums.I.X = this.Profile.Ix;
            steelDesigner.Olcums.I.Y = this.Profile.Iy;

            // The check runs before it is stored, so if it throws, Steel3Code keeps the previous
            // result.
            steelDesigner.DesignWithoutControlDeprem();

            this.Steel3Code = steelDesigner;

            // Each cast must match the runtime type of BaseSettings or it throws
            // InvalidCastException; any other standard skips the drift step, leaving MaxD from an
            // earlier call.
            switch (Brace.BaseSettings.StandartType)
            {

                case ZENTEZO.Structures.DesingCodes.DepremStandart.TDY2007:
                    TsEarthQuake2007 ts2007 = (TsEarthQuake2007)Brace.BaseSettings;

                    Calculate2007(ts2007);

                    break;
                case ZENTEZO.Structures.DesingCodes.DepremStandart.TBDY2018:
                    TsEarthQuake2018 ts2018 = (TsEarthQuake2018)Brace.BaseSettings;

                    Calculate2018(ts2018);

                    break;
                default:
                    break;

            }

        }


        /// <summary>
        /// BraceMerkezi hesabı
        /// </summary>
        private void Calculate2018(TsEarthQuake2018 code)
        {
            // k holds EarthquakeLoadCaseXpos and j EarthquakeLoadCaseXneg; both are required, and
            // their Ya values give the drifts and their Y values the displacements.
            EarthQuakeLoadCases k = Brace.BaseSettings.LoadCases.EarthquakeLoadCaseXpos;
            EarthQuakeLoadCases j = Brace.BaseSettings.LoadCases.EarthquakeLoadCaseXneg;

            if (k == null || j == null)
            {
                throw new ArgumentNullException("BraceMerkezi.Hesapla. Brace deprem yük durumları yok!");
            }

            //şekil değiştirme sınırları
            float Ycr = 0,
                   Ypl = 0,
                  Ym = 0;
            // For the one-brace layout the limits are tighter: Ycr about 0.0101, Ypl about 0.0159
            // (half of Ym, as in the other layout) and Ym about 0.0318.
            if (HasOneBraceKral) //kral a frenler için sonuçları sınırla
            {
                Ycr = (float)(1.0 * 1.006614E-02);
                Ypl = (float)(0.5 * 3.177551E-02);
                Ym = (float)(1.0 * 3.177551E-02);
            }
            else
            {
                // Two-brace layout: Ycr is about 0.0252, Ypl about 0.0503 and Ym about 0.1007.
                Ycr = (float)(2.5 * 1.006614E-02);
                Ypl = (float)(Ycr * 2.00);
                Ym = (float)(Ycr * 4.00);
            }

            //Deplasmanlar
            float D1 = k.LoadCase.Ya;
            float D3 = j.LoadCase.Ya;

            // The magnitudes are compared here, so a large drift in either direction governs.
            MaxD = Math.Max(Math.Abs(D1), Math.Abs(D3));

            // Below Ycr the displacements are passed in k, j order and no limits are applied.
            if (MaxD < Ycr)
            {
                IRigidityControl N = (IRigidityControl)code.RijitlikControl;
                N.SetDisplacements(k.LoadCase.Y, j.LoadCase.Y);
            }
            else if (MaxD < Ypl)
            {
                // _Ycr is where MaxD sits between Ycr and Ypl; in the two-brace layout a MaxD of
                // 0.03 gives (0.03 - 0.0252) / (0.0503 - 0.0252) ≈ 0.19, which scales both
                // factors.
                float _Ycr = ((MaxD - Ycr) / (Ypl - Ycr));

                IRigidityControl N = (IRigidityControl)code.RijitlikControl;
                // In this branch and the next the displacements go in j, k order, the reverse of
                // the elastic branch.
                N.SetDisplacements(j.LoadCase.Y, k.LoadCase.Y);
                N.ApplyLimits(Ycr, Ypl, _Ycr * BraceMath.Factor(k.LoadCase.Y), _Ycr * BraceMath.Factor(j.LoadCase.Y));
            }
            else
            {
                // This uses MaxD, the position between Ypl and Ym, so either direction governs.
                float _Ycr = Math.Min(1f, (MaxD - Ypl) / (Ym - Ypl)); //enerji tüketme bölgesinin başı
                // The ratio is capped at 1, so Ym2 does not turn negative.
                float Ym2 = (Ym - Ypl) * (1 - _Ycr);

                IRigidityControl N = (IRigidityControl)code.RijitlikControl;
                N.SetDisplacements(j.LoadCase.Y, k.LoadCase.Y);
                // Two-brace layout with MaxD 0.075: the ratio is (0.075 - 0.0503) / 0.0503 ≈ 0.49,
                // so Ym2 ≈ 0.0503 × 0.51 ≈ 0.0257; a MaxD of 0.2 caps the ratio at 1 and Ym2 is 0.
                // The factor comes from the negated j displacement.
                N.ApplyLimits(Ym2 * BraceMath.Factor(-j.LoadCase.Y));
            }
        }

        /// <summary>
        /// BraceMerkezi hesabı
        /// </summary>
        private void CalculateFromFrame(Frame frame)
        {
            //şekil değiştirme sınırları
            float Ycr = 0,
                   Ypl = 0,
                  Ym = 0;
            if (HasOneBraceKral) //kral a frenler için sonuçları sınırla
            {
                Ycr = (float)(1.0 * 1.006614E-02);
                Ypl = (float)(0.5 * 3.177551E-02);
                Ym = (float)(1.0 * 3.177551E-02);
            }
            else
            {
                Ycr = (float)(2.5 * 1.006614E-02);
                Ypl = (float)(Ycr * 2.00);
                Ym = (float)(Ycr * 4.00);
            }

            //Deplasmanlar
            float D1 = this.Frame.Braces.LDeplasman1.Ya;
            float D3 = this.Frame.Braces.LDeplasman3.Ya;

            // The signed drifts are compared here, so a D1 of -0.05 with a D3 of 0.01 gives MaxD
            // 0.01.
            MaxD = Math.Max(D1, D3);

            if (MaxD < Ycr)
            {
                // RijitlikControl comes from the frame argument, while the displacements come from
                // this.Frame.
                IRigidityControl N = (IRigidityControl)frame.RijitlikControl;
                N.SetDisplacements(this.Frame.Braces.LDeplasman1.Y, this.Frame.Braces.LDeplasman3.Y);
            }
            else if (MaxD < Ypl)
            {
                float _Ycr = ((MaxD - Ycr) / (Ypl - Ycr));

                IRigidityControl N = (IRigidityControl)frame.RijitlikControl;
                N.SetDisplacements(this.Frame.Braces.LDeplasman3.Y, this.Frame.Braces.LDeplasman1.Y);
                N.ApplyLimits(Ycr, Ypl, _Ycr * BraceMath.Factor(this.Frame.Braces.LDeplasman1.Y), _Ycr * BraceMath.Factor(this.Frame.Braces.LDeplasman3.Y));
            }
            else
            {
                // This branch measures D1, not MaxD, against the span from Ycr to Ypl.
                float _Ycr = (D1 - Ycr) / (Ypl - Ycr); //enerji tüketme bölgesinin başı
                float Ym2 = (Ym - Ypl) * (1 - _Ycr);

                IRigidityControl N = (IRigidityControl)frame.RijitlikControl;
                N.SetDisplacements(this.Frame.Braces.LDeplasman3.Y, this.Frame.Braces.LDeplasman1.Y);
                N.ApplyLimits(Ym2 * BraceMath.Factor(-this.Frame.Braces.LDeplasman3.Y));
            }
        }

        /// <summary>
        /// BraceMerkezi hesabı
        /// </summary>
        private void Calculate2007(TsEarthQuake2007 code)
        {
            // Same steps and limits as Calculate2018, with RijitlikControl taken from the 2007
            // settings.
            EarthQuakeLoadCases k = Brace.BaseSettings.LoadCases.EarthquakeLoadCaseXpos;
            EarthQuakeLoadCases j = Brace.BaseSettings.LoadCases.EarthquakeLoadCaseXneg;

            if (k == null || j == null)
            {
                throw new ArgumentNullException("BraceMerkezi.Hesapla. Brace deprem yük durumları yok!");
            }

            //şekil değiştirme sınırları
            float Ycr = 0,
                   Ypl = 0,
                  Ym = 0;
            if (HasOneBraceKral) //kral a frenler için sonuçları sınırla
            {
                Ycr = (float)(1.0 * 1.006614E-02);
                Ypl = (float)(0.5 * 3.177551E-02);
                Ym = (float)(1.0 * 3.177551E-02);
            }
            else
            {
                Ycr = (float)(2.5 * 1.006614E-02);
                Ypl = (float)(Ycr * 2.00);
                Ym = (float)(Ycr * 4.00);
            }

            //Deplasmanlar
            float D1 = k.LoadCase.Ya;
            float D3 = j.LoadCase.Ya;

            MaxD = Math.Max(Math.Abs(D1), Math.Abs(D3));

            if (MaxD < Ycr)
            {
                IRigidityControl N = (IRigidityControl)code.RijitlikControl;
                N.SetDisplacements(k.LoadCase.Y, j.LoadCase.Y);
            }
            else if (MaxD < Ypl)
            {
                float _Ycr = ((MaxD - Ycr) / (Ypl - Ycr));

                IRigidityControl N = (IRigidityControl)code.RijitlikControl;
                N.SetDisplacements(j.LoadCase.Y, k.LoadCase.Y);
                N.ApplyLimits(Ycr, Ypl, _Ycr * BraceMath.Factor(k.LoadCase.Y), _Ycr * BraceMath.Factor(j.LoadCase.Y));
            }
            else
            {
                float _Ycr = Math.Min(1f, (MaxD - Ypl) / (Ym - Ypl)); //enerji tüketme bölgesinin başı
                float Ym2 = (Ym - Ypl) * (1 - _Ycr);

                IRigidityControl N = (IRigidityControl)code.RijitlikControl;
                N.SetDisplacements(j.LoadCase.Y, k.LoadCase.Y);
                N.ApplyLimits(Ym2 * BraceMath.Factor(-j.LoadCase.Y));
            }
        }
        protected internal override void GetTwoColumn(out Column kol1, out Column kol2)
        {
            // Row 0 holds the Sol tags and row 1 the Sag tags; column 0 is the upper tag and
            // column 1 the lower one.
            Tags.Tags[,] vs = new Tags.Tags[2, 2]{
                { Tags.Tags.Sol_Ust, Tags.Tags.Sol_Alt },
                { Tags.Tags.Sag_Ust, Tags.Tags.Sag_Alt }
            };

            kol1 = null;
            kol2 = null;

            int rga = -1;
            int rgb = -1;

            // The first row where either tag yields a non-null rise becomes rga, and rgb is set to
            // the other row.
            for (int j = 0; j < 2; j++)
            {
                var hasUpper = base.TryGetRiseBrace(vs[j, 0], out Rise risea);
                var hasLower = base.TryGetRiseBrace(vs[j, 1], out Rise riseb);

                if (hasUpper && !(risea == null))
                {
                    rga = j;
                    break;
                }
                if (hasLower && !(riseb == null))
                {
                    rga = j;
                    break;
                }
            }

            if (rga == 0) rgb = 1;
            if (rga == 1) rgb = 0;

            // If neither row has a rise, both columns stay null.
            if (rga == -1 || rgb == -1) return;

            List<Column> yatay1 = Brace.Frame.LaneColumns[rga].Select((e) => e.BaseColumn).ToList();
            List<Column> yatay2 = Brace.Frame.LaneColumns[rgb].Select((e) => e.BaseColumn).ToList();
            // rga and rgb are row numbers, while LaneIndex gives the lane positions used as the
            // second index of LaneIntersects. Example: lanes 3 for rga and 5 for rgb, with an
            // upper rise whose BLeftIndex is 3, give kol1 = LaneIntersects[rga, 5]; any other
            // BLeftIndex gives LaneIntersects[rga, 3].
            int yatay1Index = Brace.Frame.LaneIndex(rga);
            int yatay2Index = Brace.Frame.LaneIndex(rgb);

            // If only the lower rise was found on the chosen side, this cast result is null and
            // the first column is taken from the else branch.
            Rise rise = ((Rise)base.GetBraceObject(vs[rga, 0]));

            //birinci kolon rise ile baglı ise yatay 1 den baskasini sec
            if (rise != null && rise.BLeftIndex == yatay1Index)
            {
                //Kesisim gosterilen kolonlardan baskasi aranmali
                kol1 = Brace.Frame.LaneIntersects[rga, yatay2Index].BaseColumn;
            }
            else
            {
                kol1 = Brace.Frame.LaneIntersects[rga, yatay1Index].BaseColumn;
            }

            // The second column repeats the test with the lower rise and its BRightIndex, still on
            // row rga.
            rise = ((Rise)base.GetBraceObject(vs[rga, 1]));

            //ikinci kolon rise ile baglı ise yatay 1 den baskasini sec
            if (rise != null && rise.BRightIndex == yatay1Index)
            {
                //Kesisim gosterilen kolonlardan baskasi aranmali
                kol2 = Brace.Frame.LaneIntersects[rga, yatay2Index].BaseColumn;
            }
            else
            {
                kol2 = Brace.Frame.LaneIntersects[rga, yatay1Index].BaseColumn;
            }
        }

        /// <summary>
        /// Drifts come from Frame.Braces LDeplasman1 and LDeplasman3 as magnitudes, not from the
        /// MaxD property, which the local MaxD hides.
        /// </summary>
        public override bool IsBraceSafe
        {
            get
            {
                //ŞEKİL DEĞİŞTİRME HESABI

                float Ycr = 0.0007f,
                      Ypl = 0.0035f,
                      Ym = 0.0200f;

                if (HasOneBraceKral) //kral a frenler için sonuçları sınırla
                {
                    Ycr = (float)(1.0 * 1.006614E-02);
                    Ypl = (float)(0.5 * 3.177551E-02);
                    Ym = (float)(1.0 * 3.177551E-02);
                }
                else
                {
                    Ycr = (float)(2.5 * 1.006614E-02);
                    Ypl = (float)(Ycr * 2.00);
                    Ym = (float)(Ycr * 4.00);
                }



                //Deplasmanlar
                float D1 = Math.Abs(this.Frame.Braces.LDeplasman1.Ya);
                float D3 = Math.Abs(this.Frame.Braces.LDeplasman3.Ya);

                float MaxD = Math.Max(D1, D3);

                // DesignStatus is read only when the drift is below Ycr, so Steel3Code must be set
                // for that case.
                if (MaxD < Ycr && Steel3Code.DesignStatus)
                {
                    return true;
                }
                else
                {
                    // Two-brace layout: a drift of 0.05 fails the first test but is under Ym
                    // (about 0.1007), so the brace counts as safe; a drift of 0.12 returns false.
                    if (MaxD < Ym)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
    }
}
