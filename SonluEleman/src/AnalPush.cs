/*
 * Holds the settings of a pushover analysis and, once a solver has written Solved, turns its steps
 * into capacity curves. The constructor records the incremental load, the control joint and the
 * control direction. YerdKuv sums each step's load factor into base shear and plots it against the
 * control joint's displacement along that direction. YerdKuvN wraps that curve only for modal
 * pushes, and YerdIvmeSdSaN rescales it to spectral displacement and acceleration.
 * AnalPerformNonlin reads these curves and the per-step PushStepInfo records, including each
 * hinge's yielded flag, to place the performance point and rate damage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Genel;
using nDrawing;
using Arayuz = Genel.Arayuz;

namespace SonluEleman
{
    [Serializable]
    public class AnalPush : AnalStepped
    {
        internal const int MaximumGecersizAdim = 50;
        internal int GecersizAdimSa;
        /// <summary>
        /// One record per solved step, carried as that step's Tag. YerdKuv sums YukArtKats over the
        /// steps, so each value is this step's increment, not a running total.
        /// </summary>
        [Serializable]
        public class PushStepInfo
        {
            public double YukArtKats;
            /// <summary>
            /// Sized from ModelHingeSa in the constructor. AdimiDegerlendir pairs entry i with the
            /// i-th model hinge that has TasKst set, so both lists are indexed by the same
            /// position.
            /// </summary>
            public HingeReac[] HingeSolv;
            public LoadCase LCaseSolved;
            public LoadCase LCaseTotal;
            internal AnalPush APush;
            public AnalDeprem SonrakiAdimDeprem;
            internal int[] DepremModNo;
            /// <summary>
            /// Written by AnalPerformNonlin.AdimiDegerlendir; until then it holds the enum's zero
            /// value, HemenKullanim.
            /// </summary>
            public AnalPerformNonlin.YapiHasari YapiHasari;
            /// <summary>
            /// 
            /// </summary>
            /// <param name="APush"></param>
            /// <param name="ModelHingeSa"></param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PushStepInfo(AnalPush APush, int ModelHingeSa)
            {
                this.APush = APush;
                HingeSolv = new HingeReac[ModelHingeSa];
            }
            [Serializable]
            public struct HingeReac
            {
                public Frame.Tesir t;
                /// <summary>
                /// The value 1 marks a yielded hinge: ToString prints it as yielded, and
                /// AdimiDegerlendir counts only hinges with value 1. Any other value reads as
                /// elastic.
                /// </summary>
                public byte Active;
                public byte YuzJ;
                public byte YuzK;
                public double SekilDeg;
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                public override string ToString()
                { return $"{(Active == 1 ? "Akmış" : "Elastik")} {SekilDeg}"; }
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            { return $"{LCaseSolved}: {YukArtKats}"; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void SonrakiDepremHazirla(AnalDeprem deprem, double katsayi, double oran)
            { }
        }
        public PushStepInfo StepLin;
        public LoadCase LCSecondOrder;
        public ILoadOut LCIncrmntFirst
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return LCIncrmnt.Keys.FirstOrDefault(); }
        }
        internal bool GecersizAnalizOncesi
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return true; }
        }
        /// <summary>
        /// Incremental loads with their factors. The constructor adds its incremental argument with
        /// factor 1 only when it is an ILoadOut; otherwise this stays empty and LCIncrmntFirst
        /// returns null.
        /// </summary>
        public System.Collections.Generic.Dictionary<ILoadOut, float> LCIncrmnt;
        public AnalDeprem ADepIncrmnt;
        public Joint ControlJoint;
        public System.Collections.Generic.List<Joint> SpecialOut;
        public double YukArtimKatsayisiLimiti;
        public double ItmeAnaliziAdimMinimumYerdegistirmeZorla;
        public double OS_ItmeAnaliziHedef;
        /// <summary>
        /// Eðer Kesme kuvveti bu deðere düþerse analiz durdurulur
        /// </summary>
        public double KesmeKuvvetiLimiti;
        /// <summary>
        /// Kontrol için gerekli deplatsman
        /// </summary>
        public bool OS_DisplacementControl;
        public bool StopInReverseDisp;
        public int OS_AdimSa;
        public bool ModKapasiteleriAgirligaGoreSirali;
        public bool YerdegYonKontrol;
        /// <summary>
        /// Assigned by the AnalPerformNonlin constructor, which registers itself here.
        /// </summary>
        public AnalPerformNonlin APerf;
        public INamed ContinueFrom;
        public AnalVlasov VlasovUpdate;
        public int[] ModYonleri;
        public bool ContinueLinLoadHinge;
        internal double contdirrefload;
        public int MaxAdim;
        public int ModelHingeSa;
        public double MaxDepBolLinDepOran;
        public bool IncLoadsFromEquQuakeAn;
        public bool ForceHingeReactionsToSurface;
        public bool DegisimYuzeyeDikKont;
        /// <summary>
        /// Normalde 0 o zaman tüm gerekli ardýþýk kotroller uygulanýr 1 Göçme performansýna eriþtiðinde durur 2 Can Güvenliði Limitlerine eriþtiðinde durur
        /// </summary>
        public byte GocmePerformansindaDur;
        public double CONTDIRREFLOAD
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        public int GocmePerformansAdimi
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return 0; }
        }
        public override AnalCase.Types Type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return AnalCase.Types.Push; }
        }
        /// <summary>
        /// Ýtme sýrasýnda inputlardaki Combo(Mod)(1)*1+LCIncrmnt*0.2 özelliðini bulmak için kullanýlýr 
        /// </summary>
        public string LCIncrmntAllDefination
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return null; }
        }
        public bool UyarlamaliArtimsal;
        /// <summary>
        /// The control direction goes through CONTROLDIR, which YerdKuv uses to project the control
        /// joint's displacements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalPush(string Name,
        INamed LCConst_OR_PushPrev, INamed LAIncrmnt, Joint ControlJoint, Vec3 ControlDir)
        {
            this.Name = Name;
            ContinueFrom = LCConst_OR_PushPrev;
            // Null unless the incremental case is an AnalDeprem. AnalPerformNonlin reads the
            // spectrum and spectrum multiplier from here when it places the performance point.
            ADepIncrmnt = LAIncrmnt as AnalDeprem;
            LCIncrmnt = new Dictionary<ILoadOut, float>();
            if (LAIncrmnt is ILoadOut artim)
                LCIncrmnt[artim] = 1;
            this.ControlJoint = ControlJoint;
            CONTROLDIR = ControlDir;
        }
        /// <summary>Son çözümü (FESolver2 yazar).</summary>
        internal FESolver2.SolvePush Solved;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override void Reset()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Arayuz.List2<Vec2> YerdKuv()
        {
            // Kapasite eğrisi: kontrol düğümünün kontrol doğrultusundaki yer değiştirmesi ve taban
            // kesme kuvveti (toplam yük katsayısı çarpı artım yükünün kontrol doğrultusundaki toplamı;
            // mesnetlere doğrudan gelen yükler sayılmaz).
            var egri = new Arayuz.List2<Vec2>();
            // With no solution this returns an empty curve rather than null, so callers can
            // enumerate it without a check.
            if (Solved?.Steps == null)
                return egri;
            // lambda accumulates the step factors. With factors 0.5 and 0.3, TabanKesme 1000 and
            // TabanBaslangic 0, the two points get base shears 500 and 800.
            double P = Solved.TabanKesme, lambda = 0;
            foreach (var adim in Solved.Steps)
            {
                // A step without a PushStepInfo tag adds nothing, so its point repeats the
                // previous shear at its own displacement.
                lambda += (adim.Tag as PushStepInfo)?.YukArtKats ?? 0;
                var d = adim.JntDisp(ControlJoint);
                // X is the dot product of the control joint's three translations with CONTROLDIR;
                // for example, d = (0.02, 0.01, 0) along (1, 0, 0) gives 0.02.
                egri.Add(new Vec2(d[0] * CONTROLDIR.X + d[1] * CONTROLDIR.Y + d[2] * CONTROLDIR.Z, Solved.TabanBaslangic + lambda * P));
            }
            return egri;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Arayuz.List2<Vec2>[] YerdKuvN()
        {
            // İtilen modun kapasite eğrisi (YerdKuv); statik yükle itmede mod yok, eğri de yok.
            return Solved?.Mod == null ? new Arayuz.List2<Vec2>[0] : new[] { YerdKuv() };
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Arayuz.List2<Vec2>[] YerdIvmeSdSaN()
        {
            // Modal itmenin kapasite eğrisi spektral koordinatlarda: itilen modun (kütleye göre
            // birim) kontrol doğrultusundaki katılım çarpanı Γ = rn ve etkin kütlesi M* = Fn ile
            // Sa = V / M*, Sd = u / (Γ·φ), φ kontrol düğümünde. Statik yükle itmede eğri yok.
            var mod = Solved?.Mod;
            if (mod == null)
                return new Arayuz.List2<Vec2>[0];
            // CONTROLDIRi picks the single degree of freedom used both for the participation
            // factor and for the mode-shape ordinate at the control joint.
            int d = CONTROLDIRi;
            // gf is Γ·φ: with Γ = 1.3 and φ = 0.05 it is 0.065, so a control displacement of 0.13
            // becomes Sd = 2.
            double gf = mod.rn[d] * mod.DispMat[ControlJoint.SerbNo[d]];
            var egri = new Arayuz.List2<Vec2>();
            // The null-mode check above means YerdKuvN returns exactly one curve here, so index 0
            // exists.
            foreach (var p in YerdKuvN()[0])
                egri.Add(new Vec2(p.X / gf, p.Y / mod.Fn[d]));
            return new[] { egri };
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int HerAdimdaBulunanMinModSayisi()
        { return 0; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<int>[] ModIndeksleri()
        { return null; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double YukKatsayisi(LoadCase lc)
        { return 0; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static double[][] CalcJntDisp(AnalPush apush, double[][] JointDspTot, PushStepInfo add)
        { return null; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public double[][] CalcJntDispTotal(List<LoadCase> LCaseCmb)
        { return null; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override AnalCase CopyTo(FEModel other, out bool NotComplete)
        { NotComplete = false; return null; }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void GeciciVerileriTemizle()
        { }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool CopyToPart2(FEModel other, AnalCase target)
        { return true; }
        public override INamed[] DependsOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return null; }
        }
        /// <summary>
        /// Null until a solution exists. AnalPerformNonlin reads the plastic hinges through this,
        /// so it can only run after solving.
        /// </summary>
        public FEModel MyMod { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return Solved?.Model; } }
    }
}
