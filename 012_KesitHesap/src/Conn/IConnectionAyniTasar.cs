using System.Collections.Generic;

namespace KesitHesap.Conn
{
    /// <summary>
    /// A connection check that can share one design with identical connections.
    /// </summary>
    internal interface IConnectionAyniTasar
    {
        AyniTasarimBase tasar { get; set; }
        AyniTasarimBase.FroceFrame[] ForceFrames { get; set; }
        FEModels.FESablon.BuildModelInfo ModelInfo { get; set; }
        List<CombEk> CombUse { get; }
        ZENTEZO.Structures.Connections.DetailBase StaConn { get; }
        void GetAyniTasarResults(object son);
    }

    /// <summary>
    /// Prestressed end plate connection under a shared design.
    /// </summary>
    internal class ConnectionAlin2OngermeliAT { }

    /// <summary>
    /// Cut and welded connection under a shared design.
    /// </summary>
    internal class CutWeldConnectionAT { }
}
