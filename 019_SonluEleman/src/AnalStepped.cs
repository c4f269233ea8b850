using Genel;
using System;

namespace SonluEleman
{
    [Serializable]
    public class AnalStepped : AnalCase
    {
        public double InstableDisplacement;
        public double MaxYukHata;
        public Vec3 CONTROLDIR
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            { return default; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            { }
        }
        public int CONTROLDIRi
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return 0; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AnalStepped()
        {
        }
    }
}
