/*
 * Holds a set of combination-generation plans. The constructor builds four of them with different
 * flag arguments, and the other plan fields start out null. GER_Celik_CurrCode reads the steel
 * design code from the global settings and returns one of the three prebuilt plans for it.
 */
namespace KesitHesap
{
    using Genel;

    internal class CombinationHolder
    {
        /// <summary>
        /// Static array of the two crane case reasons MaxM2 and MinM2. Every instance shares it,
        /// and its elements can be overwritten.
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

        /// <summary>
        /// Only GER_Celik_EC, YdktPlan, GER_Celik_TS and BaPlan are created here. SehPlan, ZemPlan,
        /// TdyOmegaPlan, BurkBasKont and GER_Celik_ECGecIsk stay null.
        /// </summary>
        internal CombinationHolder()
        {
            GER_Celik_EC = new CmbGenPlan(true);
            YdktPlan = new CmbGenPlan(false);
            GER_Celik_TS = new CmbGenPlan(false, true);
            BaPlan = new CmbGenPlan(false, false, true);
        }

        internal bool KesitTasarimKomb(CmbGenPlan cmb)
        {
            return true;
        }

        /// <summary>
        /// The plan of the steel code the settings name: EN 1990 for Eurocode, the service
        /// combinations for TS 648, else YDKT.
        /// </summary>
        internal CmbGenPlan GER_Celik_CurrCode()
        {
            // The setting is read on every call rather than cached, so a change to the design code
            // takes effect on the next call.
            var kod = BaseDefinitions.MainData.mdata.Code.DesCodeStl;
            // Both EN199X and EN199XYeni map to the same Eurocode plan instance.
            return kod == BaseDefinitions.MainData.Codes.DesignCodesStl.EN199X || kod == BaseDefinitions.MainData.Codes.DesignCodesStl.EN199XYeni ? GER_Celik_EC
                : kod == BaseDefinitions.MainData.Codes.DesignCodesStl.TS648Esk ? GER_Celik_TS : YdktPlan;
        }

    }
}
