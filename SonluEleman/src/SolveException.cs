/*
 * Reports solver failures as an exception that carries an ExcpType category, an attached object
 * and a detail string. The constructor is internal, so only code in this assembly can create one,
 * while outside code can still catch it and read its public fields.
 */
using System;
using System.Runtime.CompilerServices;

namespace SonluEleman
{
    public partial class FEModel
    {
        public class SolveException : Exception
        {
            public ExcpType Type;
            public object o;
            public string Detail;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal SolveException(ExcpType Type, object o, string Detail)
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return null;
            }

            public override string Message
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return null;
                }
            }

            public enum ExcpType
            {
                /// <summary>
                /// The nonzero members are distinct powers of two, and 0 is the value an unset
                /// ExcpType field holds.
                /// </summary>
                Bilinmeyen = 0,
                Bos = 1,
                CancelException = 2,
                DenklemTakimiCoz = 4,
                NonlinAdimArtFazla = 8
            }
        }
    }
}
