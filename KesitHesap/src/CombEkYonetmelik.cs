using System.Collections.Generic;
using System.IO;
using System.Linq;
using Genel;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Structures.StructureElements.Frames;
using static KesitHesap.KesitKontrol.StaticResultOrganiser;

namespace KesitHesap
{
    /// <summary>
    /// A load combination of a design code: the load cases it adds, each with its factor.
    /// </summary>
    public abstract class CombEkYonetmelik
    {
        public string Isim;
        public List<CombEk.LCaseTek> Cases = new List<CombEk.LCaseTek>();

        /// <summary>
        /// The combined forces at a result point: the sum of each case's forces times its factor.
        /// </summary>
        internal Tesir Res(ResultFrame.ResultPnt respnt)
        {
            var t = new Tesir();
            foreach (var c in Cases) t += c.Res(respnt);
            return t;
        }

        /// <summary>
        /// The combined forces of a frame's forces by load case (at StrtGpUzak on it).
        /// </summary>
        internal Tesir Res(Tesir[] AllCases, Frame frm, ref float StrtGpUzak)
        {
            var t = new Tesir();
            foreach (var c in Cases) t += c.Res(AllCases, frm, ref StrtGpUzak);
            return t;
        }

        public override string ToString() => Isim ?? string.Join(" + ", Cases.Select(c => c.Carpan + "·" + c.Name));

        /// <summary>The combination as the reports name it: its name, else its cases with their factors.</summary>
        internal string getTip(StructureLanguage dil) => ToString();
    }

    /// <summary>The language of a report's labels.</summary>
    internal enum StructureLanguage { Turkish, English }

    /// <summary>
    /// One load case of a combination: the case, its factor and its slot in the result arrays.
    /// </summary>
    public abstract class LCaseHolder
    {
        public LoadCase LCase;
        public float Carpan;
        internal int LType;
        internal LoadCaseType LCType;
        internal bool BndzlDgs;
        internal float SWFactor;
        internal int FrameStart, FrameEnd;
        internal LCaseHolder[] Load12 = new LCaseHolder[0], Load3 = new LCaseHolder[0], Load3G = new LCaseHolder[0];

        public abstract void SaveDat(BinaryWriter bw);
        public abstract float Res(Frame frm, ref float StrtGpUzak, float[] AllCases);
        public abstract double Res(Frame frm, ref float StrtGpUzak, double[] AllCases);
        public abstract void Res(Frame frm, ref float StrtGpUzak, float[][] AllCases, float[] AddToResult);
        public abstract Vec2 Res(Frame frm, ref float StrtGpUzak, Vec2[] AllCases);
        public abstract Vec3f Res(Frame frm, ref float StrtGpUzak, Vec3f[] AllCases);
        public abstract Vec4 Res(Frame frm, ref float StrtGpUzak, Vec4[] AllCases);
        internal abstract Tesir Res(ResultFrame.ResultPnt respnt);
        public abstract Tesir Res(Tesir[] AllCases, Frame frm, ref float StrtGpUzak);
        internal abstract double Res(Tesir.Tip NVTM, ResultFrame.ResultPnt respnt);
        internal abstract double Res(Tesir.Tip NVTM, Tesir[] AllLCase, Frame stafrm, ref float StrtGpUzak);
        internal abstract Vec2 Res(Tesir.Tip NVTM_0, Tesir.Tip NVTM_1, ResultFrame.ResultPnt respnt);
        internal abstract Vec3 Res(Tesir.Tip NVTM_0, Tesir.Tip NVTM_1, Tesir.Tip NVTM_2, ResultFrame.ResultPnt respnt);
        public abstract Vec3 Res(Tesir.Tip NVTM_0, Tesir.Tip NVTM_1, Tesir.Tip NVTM_2, Tesir[] t, Frame stafrm, ref float StrtGpUzak);
        public abstract bool MafsalliCozum { get; }
        public abstract bool CatlamisCozum { get; }
        public abstract LoadCaseType CaseType { get; }
        public abstract CaseDirection Direction { get; }
        public abstract float SelfWeightFactor { get; }
        public abstract string Name { get; }
        public abstract object NesneKars { get; }
        public abstract LCaseHolder Copy();

        /// <summary>
        /// The case's results on one frame.
        /// </summary>
        public abstract class LCaseHolderFR
        {
            protected Frame Frame;
            protected LCaseHolder LCase;

            protected LCaseHolderFR(Frame frm, LCaseHolder lcase)
            {
                Frame = frm;
                LCase = lcase;
            }

            public abstract ZENTEZO.Numerics.LinearAlgebra.Vector CalculteDisplacementAtRelativeDistance(double relativedistance);
        }
    }
}

namespace KesitHesap
{
    public partial class CombEk
    {
        /// <summary>
        /// The combined results of one frame under a combination.
        /// </summary>
        public class ResultHolder
        {
        }
    }
}
