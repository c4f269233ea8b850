/*
 * Defines a nonlinear time-history analysis case that stores an integration scheme, an HHT alpha
 * and a strategy object whose RijitlikMatrisiOlustur builds the upper sparse stiffness matrix for
 * the latest displacement vector. NonLinLineer and NonLinSoil build it through f.MatrisOlusturUst
 * with LogType.ALL. NonLinVlasov first refreshes Gamma from every shell, unless GammaSabit is set,
 * and then builds with LogType.OnlyVlasov. The nested ZamanDegeriCikart turns a time value into a
 * step index, the next index and the fraction between them.
 */
using Genel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Threading.Tasks;
using Parallel = System.Threading.Tasks.Parallel;
using System.Windows.Forms.Layout;
using static SonluEleman.AnalizFonkPub;

namespace SonluEleman
{
   [Serializable]
   public class AnalTimeHistNonlin : AnalTimeHistBase
   {
      [Serializable]
      public abstract class NonLinAnal
      {
         protected double[] ZeroMat;
         /// <summary>
         /// The base version throws, so a strategy that is asked for a stiffness matrix has to
         /// override this method.
         /// </summary>
         internal virtual void RijitlikMatrisiOlustur(double[] SonYerDeg, FEModel f, out UpperSparseMatrix k)
         {
            throw new Exception();
         }

         internal virtual void Reset(FEModel f) { }
         internal virtual LoadCase YukDurumuOlustur(
            string Name, List<LoadCase> HistCases,
                FEModel f, double[] DispMat)
         {
            return null;
         }
      }

      [Serializable]
      public class NonLinLineer : NonLinAnal
      {
         internal override void RijitlikMatrisiOlustur(double[] SonYerDeg, FEModel f, out UpperSparseMatrix k)
         {
            k = f.MatrisOlusturUst(null, LogType.ALL);
         }
      }

      [Serializable]
      public class NonLinVlasov : NonLinAnal
      {
         public AnalVlasov AnalVlas;
         double Gamma;
         List<Shell> PasterShell;
         public bool GammaSabit;
         public NonLinVlasov(AnalVlasov AnalVlasov)
         {
            this.AnalVlas = AnalVlasov;
         }
         internal override void Reset(FEModel f)
         {
         }
         internal override void RijitlikMatrisiOlustur(double[] SonYerDeg, FEModel f, out UpperSparseMatrix k)
         {
            // With GammaSabit false, Gamma is recomputed on every call. With it true, the value
            // from an earlier call is kept.
            if (GammaSabit == false)
            {
               // The list is rebuilt on each call, so shells added to or removed from f since the
               // last step are picked up.
               PasterShell = f.Shells.Select(a => a.Value).ToList();
               var tt = new Task[PasterShell.Count];
               for (int i = 0; i < PasterShell.Count; i++)
               {
                  // The loop variable is copied because C# shares one i across iterations. Lambdas
                  // that captured i directly could all see PasterShell.Count and index out of
                  // range.
                  var l = i;
                  tt[l] = Task.Factory.StartNew(() => PasterShell[l].VlasovdanSargıKuvvetHesapHızlandırılmış(SonYerDeg));
               }
               // All per-shell tasks must finish before the sum below reads each shell's
               // VlasovdehesaplanacakEylSekUh.
               Task.WaitAll(tt);
               Gamma = f.Shells.Sum(a => a.Value.VlasovdehesaplanacakEylSekUh);
            }
            // The matrix is built the same way whichever branch ran. Only Gamma and the shell
            // state depend on GammaSabit.
            k = f.MatrisOlusturUst(null, LogType.OnlyVlasov);
         }
         internal override LoadCase YukDurumuOlustur(
            string Name, List<LoadCase> HistCases,
                FEModel f, double[] DispMat)
         {
            return null;
         }

      }

      [Serializable]
      public class NonLinSoil : NonLinAnal
      {
         List<Spring.WorkType> UsedTypes;
         byte[] ActiveSprings;
         byte[] ActiveFrames;

         internal override void Reset(FEModel f)
         {

         }
         internal override void RijitlikMatrisiOlustur(double[] SonYerDeg, FEModel f, out UpperSparseMatrix k)
         {
            k = f.MatrisOlusturUst(null, LogType.ALL);
         }
         internal override LoadCase YukDurumuOlustur(
            string Name, List<LoadCase> HistCases,
                FEModel f, double[] DispMat)
         {
            return null;
         }

      }

      public enum IntegrationTypes
      {
         Houbolt,
         HiblerHughesTaylor,
         CentralDiff
      }

      /// <summary>
      /// Houbolt is the scheme used unless the caller sets another.
      /// </summary>
      public IntegrationTypes IntType = IntegrationTypes.Houbolt;
      public double HHTAlpha = 0.05;
      public NonLinAnal NonLin;
      public double[][] IlkYerdegistirme = null;

      public LoadCase IlkYerdegistirmeLCase = null;


      public double[][] COverWrite = null;

      public override AnalCase.Types Type => AnalCase.Types.TimeHistNonLin;

      /// <summary>
      /// The name, SonumKutRij and dt go to the base class. Only the stiffness strategy is kept
      /// here.
      /// </summary>
      public AnalTimeHistNonlin(
          string Name, NonLinAnal NonLin,
          Vec2 SonumKutRij, double dt)
          : base(Name, SonumKutRij, dt)
      {
         this.NonLin = NonLin;
      }

      public override AnalCase CopyTo(FEModel other, out bool NotComplete)
      {
         NotComplete = false;
         return null;
      }


      internal void AnalizHazirla(FEModel f)
      {
      }

      internal void YerdegistirmeIsle(FEModel f, double[] u)
      {
      }


      internal bool AdimCoz(
                    FEModel f, double[] u, Vec2 SonumKutRij, double dt, double Zaman, double Tolerans,
                    List<RunFreedom> Serbestlikler, double Katsayi) { return true; }

      internal bool AdimCozAlternatif(
                    FEModel f, double[] u, Vec2 SonumKutRij, double dt, double Zaman, double Tolerans,
                    List<RunFreedom> Serbestlikler, double Katsayi) { return true; }

      public class ZamanDegeriCikart
      {
         int ZamOnc;
         int ZamSonr;
         double Oran;

         public ZamanDegeriCikart(double dtMax, double PreTime)
         {
            //Hata payı
            var Zaman = PreTime / dtMax + 1 / Math.Pow(10, 9);
            // The 1e-9 added above stops floating-point error from dropping an exact multiple to
            // the step below it. For example, PreTime 0.3 and dtMax 0.1 give 2.9999999999999996,
            // which becomes 3.000000001. That yields ZamOnc 3, ZamSonr 4 and Oran about 1e-9.
            ZamOnc = (int)Zaman;
            ZamSonr = ZamOnc + 1;
            // For non-negative times Oran lies in [0, 1). For negative times the cast truncates
            // toward zero, so Oran comes out negative.
            Oran = (Zaman - ZamOnc);
         }

         public double AraDeger(double[] IvmYon)
         {
            return 0;
         }
      }
   }
}
