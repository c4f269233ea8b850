/*
 * Pairs a Restraint direction Yon with the integers JntNo and DyfNo. Being a struct, it is copied
 * on assignment, and [Serializable] lets serializers that honor the attribute write out its
 * fields.
 */
using System;
using System.Runtime.CompilerServices;

namespace SonluEleman
{
    public partial class FEModel
    {
        [Serializable]
        public struct FreedomInfo
        {
            public Restraint Yon;
            public int JntNo;
            public int DyfNo;

            public int YonNo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return 0;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public FreedomInfo(Restraint Yon, int JntNo, int DyfNo)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return null;
            }
        }
    }
}
