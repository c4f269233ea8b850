/*
 * A connection detail's design container that always reports itself adequate, whatever detail it
 * is built from.
 */
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.DesingCodes.ResultBases;
using ZENTEZO.Structures.DesingCodes;

namespace Designer.Steel.Connections;
public class ConnectionDesigner : DesignResultContainer
{
    public override bool IsYeterli => true;
    public ConnectionDesigner(DetailBase detail)
    {

    }
}
