using System.Collections.Generic;
using System.Runtime.CompilerServices;
using KesitHesap.Conn;

namespace KesitHesap
{
    public partial class KesitKontrol
    {
        /// <summary>
        /// There are no parameters to infer T from, so every call must name T explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<AyniTasarimBase> BenzerGruplandir<T>() where T : IConnectionAyniTasar
        {
            return null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<AyniTasarimBase> BirlesimGrupOlustur()
        {
            return null;
        }
    }
}
