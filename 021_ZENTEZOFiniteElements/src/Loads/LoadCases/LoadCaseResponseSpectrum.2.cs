using System;
using System.Linq;

namespace ZENTEZO.FiniteElements.Loads.LoadCases
{
    /// <summary>
    /// User load cases
    /// </summary>
    public partial class LoadCaseResponseSpectrum : LoadCase
    {
        /// <summary>
        /// Sign load. nor used
        /// </summary>
        public LoadCase SignLoad;

        /// <summary>
        /// refrence to modal analys case
        /// </summary>
        LoadCaseModal modalcase;

        /// <summary>
        /// results of frames forces after the response spektrum analyz. Each element has a 12 lenght vector starting at Frames[i].GlobalElementNumber * 12.
        /// If you plan to use this value, you must first call the CalculateResponse() function.
        /// </summary>
        public double[] FrameForceResults;

        /// <summary>
        /// results of link forces after the response spektrum analyz. Each element has a 12 lenght vector starting at Links[i].GlobalElementNumber * 12.
        /// If you plan to use this value, you must first call the CalculateResponse() function.
        /// </summary>
        public double[] LinkForceResults;

        /// <summary>
        /// results of Shell3 forces after the response spektrum analyz. Each element has 18 lenght vector. 
        /// id = Shell3[i].GlobalElementNumber * 18;  Nxx[i] = Shell3Forces[id+9]; Nyy[i] = Shell3Forces[id+10]; Nxy[i] = Shell3Forces[id+11]; Mxx[i] = Shell3Forces[id+12]; Myy[i] = Shell3Forces[id+13]; Mxy[i] = Shell3Forces[id+14];
        /// If you plan to use this value, you must first call the CalculateResponse() function.
        /// </summary>
        public double[] Shell3Forces;

        /// <summary>
        /// results of Shell4 forces after the response spektrum analyz. 
        /// If you plan to use this value, you must first call the CalculateResponse() function.
        /// </summary>
        public double[] Shell4Forces;

        /// <summary>
        /// pier forces <see cref="PierResults"/>
        /// </summary>
        public System.Collections.Generic.Dictionary<int, PierResults> pierforces;

        /// <summary>
        /// Usable only for =<see cref="CaseDirection.Number"/> direction types.
        /// </summary>
        double directionValue;

        /// <summary>
        /// Şartnamede belirlenmiş olan eşdeğer deprem yüklemesi. Stactic deprem yüklemesi göreceli sapmaları hesaplamaya veya mod sayısının az olduğu durumlarda eğilme ve burulma olarak ikiye ayrılmış yükler için
        /// spektrum yüklemesi ile karşılaştırmaya yarar.
        /// </summary>
        public LoadCaseStatic eşdeğerdepremload;

        public float Eksantiriste;
        public float EksantristeScaleForDesignCode;

        public bool ControlEquivalenTorsionScale = true;

        /// <summary>
        /// Stays null until CalculateBaseReaction runs.
        /// </summary>
        public double[] TotalBaseReaction = null;
        /// <summary>
        /// Filled by CalculateResponse.
        /// </summary>
        public double[] NodeReactions;

        private object lockobject = new object();

        AccelerationLoad[] loods;
        private ModeCombinationType combinationType;



        /// <summary>
        /// calculated using modal analysis result
        /// </summary>
        /// <param name="loadcasemodal"><see cref="LoadCaseModal"/></param>
        /// <param name="direction"></param>
        /// <param name="sönümoranı"></param>
        public LoadCaseResponseSpectrum(LoadCaseModal loadcasemodal, CaseDirection direction, double sönümoranı = 0.05)
        {
            // Damping defaults to 0.05 and is stored in the inherited Sönümoranı field.
            modalcase = loadcasemodal;
            Direction = direction;
            Sönümoranı = sönümoranı;
        }

        /// <summary>
        /// A named spectrum case, its damping ratio given as the case value.
        /// </summary>
        public LoadCaseResponseSpectrum(string name, float Value = 0) : base(name)
        {
            this.Value = Value;
        }

        /// <summary>
        /// A seismic case by its number (LoadCaseBase.X, Y, Z, Delta).
        /// </summary>
        public LoadCaseResponseSpectrum(int number) : base(number.ToString())
        {
        }

        /// <summary>
        /// Reads and writes the inherited field Sönümoranı, whose name differs only by letter case.
        /// </summary>
        public double SönümOranı
        {
            get
            {
                return Sönümoranı;
            }
            set
            {
                Sönümoranı = value;
            }
        }


        public bool IsExistEksantriste
        {
            get
            {
                return true;
            }
        }

        public float getusedeksantriste()
        {
            return 0;
        }

        public float EksantiristeUse
        {
            get
            {
                return 0;
            }
        }


        /// <summary>
        /// Fills exactly 12 slots starting at results[resultstartindex], and each values[j] needs
        /// at least 12 entries. The RMS and ABS cases leave results untouched, and buffer is never
        /// read.
        /// </summary>
        public void Combine(double[][] values, double[][] cqcfactors, double[] buffer, double[] results, int resultstartindex)
        {
            switch (CombinationType)
            {
                case ModeCombinationType.CQC:
                    {
                        for (int i = 0; i < 12; i++)
                        {
                            var hassum = values[0][i] * values[0][i];
                            for (int j = 1; j < values.Length; j++)
                            {
                                var temp = 0;
                                var localvalue = values[j][i] * values[j][i];
                                hassum += cqcfactors[temp][j - 1] * localvalue;
                                for (int s = j + 1; s < values.Length; s++) hassum += cqcfactors[temp++][s - 1] * (values[j][i] * values[s][i]);
                            }
                            results[resultstartindex + i] = Math.Sqrt(Math.Abs(hassum));
                        }
                    }
                    break;
                case ModeCombinationType.RMS:
                    {
                        break;
                    }
                case ModeCombinationType.ABS:

                    break;
                case ModeCombinationType.SRSS:
                default:
                    {


                        // SRSS per component: if two modes give 3 and 4 at component i, the result
                        // is 5.
                        for (int i = 0; i < 12; i++)
                        {
                            var hassum = 0.0;

                            for (int j = 0; j < values.Length; j++) hassum += values[j][i] * values[j][i];
                            results[resultstartindex + i] = Math.Sqrt(Math.Abs(hassum));
                        }
                    }
                    break;

            }
        }






        public override string LoadTypeSymbol
        {
            // Short type label for response spectrum cases.
            get { return "RS"; }
        }



        public override void CalculateLoadVector(FeStructure yapı, FiniteElement[] elements, LoadCaseBase stateparent, double[] finalresults)
        {
        }





        public void ClearResults()
        {
        }

        /// <summary>
        /// Returns an n-by-n matrix, where n is the number of modal loads, with 0 on the diagonal
        /// and 1 elsewhere. Example: 2 modes gives [[0,1],[1,0]]; no modes gives an empty array.
        /// </summary>
        public double[][] GetCqckatsayı()
        {
            var result = new double[modalcase.Results.Length][];
            for (int i = 0; i < modalcase.Results.Length; i++)
            {
                result[i] = new double[modalcase.Results.Length];
                for (int j = 0; j < modalcase.Results.Length; j++)
                {
                    if (i == j) continue;

                    result[i][j] = 1;

                }
            }

            return result;
        }



        /// <summary>
        /// Combination of responses
        /// </summary>
        public ModeCombinationType CombinationType
        {
            // Until set, it holds the enum's zero value; any value other than CQC, RMS or ABS
            // combines as SRSS.
            get { return combinationType; }
            set { combinationType = value; }
        }


    }
}
