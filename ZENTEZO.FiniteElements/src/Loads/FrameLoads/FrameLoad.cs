/*
 * Abstract base for loads that act along a frame member, derived from LoadTek. The public
 * constructor passes the load case and the add type to the base. Subclasses such as the point load
 * and the temperature load override the copy and calculation members to do the actual work.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Results;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.FiniteElements.Groups;

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
  public abstract partial class FrameLoad : LoadTek
  {
    /// <summary>
    /// Serialization constructor. Direk olarak kullanmaın Field leri bozuyor
    /// </summary>
    internal FrameLoad() { }

    /// <summary>
    /// The pattern is the static load case the load belongs to, and addtype says how the load
    /// combines with others. Both are stored by the base class.
    /// </summary>
    public FrameLoad(LoadCaseStatic pattern, LoadAddType addtype) : base(pattern, addtype) { }

    #region Hesap Kütüphanesi


    internal override Vector CalculateLoadGlobal(object parantobject)
    {
      return null;
    }


    #endregion

    #region public

    public override Load CreateCopy(double scale)
    {
      return null;

    }

    #endregion
  }
}
