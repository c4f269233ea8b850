using Genel;

namespace SonluEleman;

public partial class Shell3
{
    internal partial class DKTPlate
    {
        /// <summary>Kenar orta noktalarındaki üç Gauss noktası (alan koordinatları, ağırlık).</summary>
        private static Vec3[] gss3;

        internal DKTPlate(Shell3 a) : base(a)
        {
        }
    }

    internal partial class CSTMembran
    {
        internal CSTMembran(Shell3 a) : base(a)
        {
        }
    }
}
