/*
 * Holds six float quantities, each with a private field and a public property. The constructor
 * writes 0 to each property through its setter. Each getter returns 0 and each setter drops its
 * value, so every read gives 0 whatever was written.
 */
using System.Numerics;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Loads
{
    public class LoadInfos
    {
        /// <summary>
        /// Goes through the property setters rather than the fields, so any logic later added to a
        /// setter also runs when the object is constructed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoadInfos()
        {
            Asmolen = 0;
            GazBeton = 0;
            Tuğla = 0;
            KaplamaHarç = 0;
            Sıva = 0;
            Strapor = 0;

        }
        /// <summary>
        /// Each private field is paired with the property that follows it, and like any unset float
        /// it starts at 0.
        /// </summary>
        float asmolen;

        public float Asmolen
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default;}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {}
        }

        float gazBeton;

        public float GazBeton
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default;}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {}
        }

        float tugla;

        public float Tuğla
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default;}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {}
        }

        float kaplamaHarc;

        public float KaplamaHarç
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default;}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {}
        }

        float siva;

        public float Sıva
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return default;}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }


        float strapor;

        public float Strapor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {return default;}
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {}
        }

    }
}
