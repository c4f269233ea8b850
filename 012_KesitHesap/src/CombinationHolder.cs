namespace KesitHesap
{
    using Genel;

    internal class CombinationHolder
    {
        /// <summary>
        /// Static, so every holder shares this one array; it lists only the MaxM2 and MinM2
        /// reasons.
        /// </summary>
        internal static CodeGeneratedForces.KrenYuklemeleri.KrenHesap.KrenLCHolder.CaseReason.FReason[] KrenSehimKont =
            new CodeGeneratedForces.KrenYuklemeleri.KrenHesap.KrenLCHolder.CaseReason.FReason[] { CodeGeneratedForces.KrenYuklemeleri.KrenHesap.KrenLCHolder.CaseReason.FReason.MaxM2, CodeGeneratedForces.KrenYuklemeleri.KrenHesap.KrenLCHolder.CaseReason.FReason.MinM2 };
        internal CmbGenPlan YdktPlan;
        internal CmbGenPlan GER_Celik_EC;
        internal CmbGenPlan GER_Celik_ECGecIsk;
        internal CmbGenPlan GER_Celik_TS;
        internal CmbGenPlan BaPlan;
        internal CmbGenPlan SehPlan;
        internal CmbGenPlan ZemPlan;
        internal CmbGenPlan TdyOmegaPlan;
        internal CmbGenPlan BurkBasKont;

        internal CombinationHolder()
        {
        }

        /// <summary>
        /// Returns true for any plan, null included.
        /// </summary>
        internal bool KesitTasarimKomb(CmbGenPlan cmb)
        {
            return true;
        }

        /// <summary>
        /// Always returns null, so callers must handle a missing plan.
        /// </summary>
        internal CmbGenPlan GER_Celik_CurrCode()
        {
            return null;
        }

    }
}
