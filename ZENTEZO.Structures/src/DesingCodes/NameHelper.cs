/*
 * Static name lookups for a designer instance, a designer Type and six fixed properties; every
 * member shown returns null, so any caller must handle a null string.
 */
using System;

namespace ZENTEZO.Structures.DesingCodes
{
    public class NameHelper
    {
        public static string GetDesignCodeName(CodeDesignerBase code)
        {
            return null;
        }

        public static string GetDesignCodeName(Type codetype)
        {
            return null;
        }
        public static string deprem_2018 => null;
        public static string deprem_2007 => null;
        public static string çelik_ydkt => null;
        public static string çelik_aisc360_16 => null;
        public static string çelik_ec_old => null;
        public static string çelik_ec_yeni => null;
    }
}
