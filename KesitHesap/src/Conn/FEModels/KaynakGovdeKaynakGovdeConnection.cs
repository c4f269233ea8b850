/*
 * Declares CutWeldConnectionAB, an AyniTasarimBase subclass built from a CutWeldConnectionAT. It
 * is linked to the KaynakGovdeFESAB template through a static AssignLoadsToFE helper, which
 * receives that template, a KuvvetGrup list and the document.
 */
namespace KesitHesap.Conn.FEModels
{
    public class
    CutWeldConnectionAB:
        AyniTasarimBase
    {
        /// <summary>
        /// Stores a ConnectionGeneral.Yetersiz value, the same type that KaynakGovdeSonFE exposes
        /// through its Yet property.
        /// </summary>
        private ConnectionGeneral.Yetersiz yet;

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal
            CutWeldConnectionAB(CutWeldConnectionAT ctwldconn)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BirlesOlus(CutWeldConnectionAT ctwldconn,
            nDocument.DocBase dbase)
        {
        }

        /// <summary>
        /// Returns true for every argument, including null, because karsilastir is never
        /// dereferenced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override bool AyniGrupKullan(IConnectionAyniTasar karsilastir)
        {
            return true;
        }

        /// <summary>
        /// bu methodu içeren sınıfın FE hesapları çözülür
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override FESablon.SablonSonuc BirlesimCoz()
        {
            // Returns null, the default for the SablonSonuc class type.
            return default(FESablon.SablonSonuc);
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void AssignLoadsToDesign()
        {
        }

        /// <summary>
        /// Being static, it can work only on the KaynakGovdeFESAB and list passed in, not on this
        /// instance's fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void
            AssignLoadsToFE(
            KaynakGovdeFESAB birles,
            System.Collections.Generic.List<KuvvetGrup> KuvvetAta,
            nDocument.DocBase dbase)
        {
        }

        /// <summary>
        /// Takes the same CutWeldConnectionAT type as the constructor, together with the document.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal
            void
            CiktiHazirla(
            nDocument.DocBase dbase,
            CutWeldConnectionAT ctwldconn)
        {
        }
    }
}
