using System;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.Structures.DesingCodes.FrameDesignInfos;
using System.Linq;

namespace ZENTEZO.Structures.DesingCodes.Eurocode.Steel;

/// <summary>
/// EC3 şartnamesine göre Steel hesapları 
/// </summary>
public partial class Ec3DesignerCalrador : SteelCodeBase
{


    /// <inheritdoc/>
    public override ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer.BoltDistanceSetting BoltDistance => null;
    /// <inheritdoc/>
    public override CodeDesignerType DesignType => default;

    /// <summary>
    /// No structure is set here, so YapıSistemi must be set before GetDesignCombinations runs.
    /// </summary>
    public Ec3DesignerCalrador()
    {

    }






    #region Primitives

    /// <inheritdoc/>
    protected override void CalculateInner()
    {
    }





    #endregion


    /// <inheritdoc/>
    protected override DesignResultContainer_old[] GetContainers()
    {
        return null;

    }

}
