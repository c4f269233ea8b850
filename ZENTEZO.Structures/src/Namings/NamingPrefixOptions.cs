
/*
 * Holds 23 prefix strings as public static fields, shared by all code in the process and
 * changeable at any time. SetDefaultPrefix writes back the same values the fields start with.
 */
namespace ZENTEZO.Structures.Namings
{
    public class NamingPrefixOptions
    {
        /// <summary>
        /// Several fields share a value: "K.P" is held by four of them and "TK" by two, so a prefix
        /// alone does not tell which field produced it.
        /// </summary>
        public static string SteelColumnPartPrefix = "K.P";

        public static string SteelColumnAssebmlyPrefix = "K.A";

        public static string SteelBeamPartPrefix = "K.P";

        public static string SteelBeamAssemblyPrefix = "K.A";

        public static string ConcreteColumnPrefix = "BK";

        public static string ConcreteBeamPrefix = "K.P";

        public static string ConcreteFloorPrefix = "K.P";

        public static string FoundationSinglePrefix = "TK";

        public static string FoundationContinuousPrefix = "TK";

        public static string PartPrefix = "M";

        public static string PartAssemblyPrefix = "Bileşen";

        public static string BracePartPrefix = "Ç.P";

        public static string BraceAssemblyPrefix = "Ç.A";

        public static string KrenPartPrefix = "KK.P";

        public static string KrenAssemblyPrefix = "KK.A";

        public static string AşıkPartPrefix = "A.P";

        public static string AşıkAssemblyPrefix = "A.A";

        public static string KuşakPartPrefix = "BK.P";

        public static string KuşakAssemblyPrefix = "BK.A";

        public static string MakasPartPrefix = "MA.P";

        public static string MakasAssemblyPrefix = "MA.A";

        public static string RodPartPrefix = "R.P";

        public static string RodAssemblyPrefix = "R.A";

        /// <summary>
        /// These values must match the field initializers above, or a reset would give different
        /// prefixes from a fresh start.
        /// </summary>
        public static void SetDefaultPrefix(NamingOption naming)
        {
            SteelColumnPartPrefix = "K.P";
            SteelColumnAssebmlyPrefix = "K.A";

            SteelBeamPartPrefix = "K.P";
            SteelBeamAssemblyPrefix = "K.A";

            ConcreteColumnPrefix = "BK";
            ConcreteBeamPrefix = "K.P";
            ConcreteFloorPrefix = "K.P";

            FoundationSinglePrefix = "TK";
            FoundationContinuousPrefix = "TK";

            PartPrefix = "M";
            PartAssemblyPrefix = "Bileşen";

            BracePartPrefix = "Ç.P";
            BraceAssemblyPrefix = "Ç.A";

            KrenPartPrefix = "KK.P";
            KrenAssemblyPrefix = "KK.A";

            AşıkPartPrefix = "A.P";
            AşıkAssemblyPrefix = "A.A";

            KuşakPartPrefix = "BK.P";
            KuşakAssemblyPrefix = "BK.A";

            MakasPartPrefix = "MA.P";
            MakasAssemblyPrefix = "MA.A";

            RodPartPrefix = "R.P";
            RodAssemblyPrefix = "R.A";
        }
    }
}
