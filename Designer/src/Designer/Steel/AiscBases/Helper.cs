/*
 * CreateState always returns null, so callers must handle a missing FeaState.
 */
using ZENTEZO.FiniteElements.States;

namespace Designer.Steel.AiscBases;

public class Helper
{    // Methods ........................................................ Methods 
     #region    Methods

public static FeaState? CreateState()
{return null;}
    #endregion Methods
}
