using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Genel;
using nDocument;
using ZENTEZO.Structures.StructureElements.Frames;

namespace KesitHesap
{
    /// <summary>
    /// Static entry points for the steel member strength checks. The private check methods share
    /// one parameter list, so a change to that list has to be repeated in each of them.
    /// </summary>
    public static partial class YDKTAkis
    {
        /// <summary>
        /// Every member here carries NoInlining, which keeps each call as its own stack frame, so
        /// stack traces name the method that actually ran.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en) { return null; }

        /// <summary>
        /// Extra arguments arrive as object, so a value type passed here is boxed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en, object v) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Localize(string tr, string en, object v, object v0) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FrameCheck(DesignMap.MapFrame desfrm, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BirlesikDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EquationCombinedForces(DocBase dbase) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void KesmeDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase) { }

        /// <summary>
        /// Results leave only through out parameters; C# requires Vn2 and Vn3 to be assigned on
        /// every return path, including early exits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OrtakCiktiKesDayan(
            ZENTEZO.Structures.DesingCodes.AiscBases.SteelFrameShearAiscBase Show,
            Frame ShowF, out float Vn2, out float Vn3) { Vn2 = Vn3 = 0; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BurulmaDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void EgilmeDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CekmeDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BasincDayanim(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EquationBasincDayanim(DocBase dbase) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenelGiris(DesignMap.MapFrame desfrm,
            List<Frame> Frames, FrameCheck.FrameTasarSabit fcmbs, FrameCheck.CalcForSection kesoz, DocBase dbase) { }
    }

    /// <summary>
    /// Base for the beam and column reinforcement results. The constructor is protected, so only
    /// derived types such as KirisDemirAtama and KolonDemirAtama create instances.
    /// </summary>
    public abstract partial class DemirAtama : ZENTEZO.Serialization.Savable
    {
        public KirisDemirAtama ToKir { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }
        public KolonDemirAtama ToKol { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DesignMap.MapFrame.DesignOut.FrmYetersizlik Yetersizlikler() { return default(DesignMap.MapFrame.DesignOut.FrmYetersizlik); }

        /// <summary>
        /// Only this overload is virtual. The parameterless Yetersizlikler cannot be overridden, so
        /// derived types change behaviour here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual DesignMap.MapFrame.DesignOut.FrmYetersizlik Yetersizlikler(List<string> acikla) { return default(DesignMap.MapFrame.DesignOut.FrmYetersizlik); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DemirAtama() { }
    }

    /// <summary>
    /// The constructor takes List&lt;double&gt; and double while the fields are float[] and float.
    /// Any double stored in them keeps only float precision, about 7 significant digits.
    /// </summary>
    public class KolonDemirAtama : DemirAtama
    {
        public float[] DonatiAlan;
        public float GuvenKats;
        public float GuvenKatsSadeceMukv;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KolonDemirAtama(List<Vec2> DonatiYer, List<double> DonatiAlan, double GuvenKats, double GuvenKatsSadeceMukv) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int[] DonatiCapMM() { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DesignMap.MapFrame.DesignOut.FrmYetersizlik Yetersizlikler(List<string> acikla) { return default(DesignMap.MapFrame.DesignOut.FrmYetersizlik); }
    }
}
