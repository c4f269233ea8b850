/*
 * A ConnectionGeneral checker whose RunChecks does nothing, so a run leaves yet at None and the
 * safety factor at positive infinity.
 */
using nDocument;
using System.Runtime.CompilerServices;

namespace KesitHesap.Conn
{
    public class ConnectionNoCheck : ConnectionGeneral
    {
        internal ConnectionNoCheck(ZENTEZO.Structures.Connections.DetailBase conn, PreCalcData PreCalc) : base(conn, PreCalc)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void RunChecks(PreCalcData PreCalc, DocBase dbase)
        { }
    }
}
