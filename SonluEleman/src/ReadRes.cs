/*
 * Collects what one analysis run produced for its model: freedom counts, solve time, warnings, the
 * cases solved, a matrix picture, and the exception that ended the run, if there was one. FEModel
 * creates a new instance in its constructor and again at the start of each RunAnal and RunAnal2,
 * so these values do not carry over between runs. Success is read through Basarili.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace SonluEleman
{
    public partial class FEModel
    {
        [Serializable]
        public class ReadRes
        {
            internal FEModel MyMod;

            public int SerbSaSparse;

            public int SerbSaAll;

            public int SerbSaKare;

            public int IlkKutSerb;

            public int SerbSaSubSys;

            public int RestSerbSa;

            public int SolveID;

            public SpecialOutputs Special;

            public List<string> Uyarilar;

            public Exception RunExcept;
            public int SisRijMatCozSure;

            public List<LoadCase> SolveLCase;

            public List<AnalCase> SolveACase;

            public Bitmap RijMatDag;
            public FreedomInfo[] Freedoms;
            internal int LinFrmSa;
            public int[] JntsAnalNo;
            internal bool KutleKontroluYap;

            /// <summary>
            /// Only the exception decides success, so a run that finished with warnings in Uyarilar
            /// still counts as successful.
            /// </summary>
            public bool Basarili
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return RunExcept == null;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReadRes(FEModel MyMod)
            {
                // The results object keeps a back-reference to the model it belongs to.
                this.MyMod = MyMod;
            }

            /// <summary>
            /// Stores the five counts in one call and replaces MyMod with the model argument, which
            /// need not be the model given to the constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SetFreedomCounts(int allCount, int sparseCount, int squareCount, int firstMassFreedom, int subSystemCount, FEModel model)
            {
                SerbSaAll = allCount;
                SerbSaSparse = sparseCount;
                SerbSaKare = squareCount;
                IlkKutSerb = firstMassFreedom;
                SerbSaSubSys = subSystemCount;
                MyMod = model;
            }

            [Serializable]
            public class SpecialOutputs
            {
                public double[,] CondansationMatrix;

                public int[][] CondansationMatrixJointSerbNo;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public SpecialOutputs()
                {
                }
            }
        }
    }
}
