using ZENTEZO.Structures.Loads;

namespace ZENTEZO.Structures.DesingCodes
{
  /// <summary>
  /// Adds nothing yet; passes the structure and group on to EartQuakeCodeBase.
  /// </summary>
  public abstract  partial class EsdegerEarthQuakeBase:EartQuakeCodeBase
  {
      public EsdegerEarthQuakeBase(Structure yapı, CodeGroup group) : base(yapı, group)
      {
      }

      internal EsdegerEarthQuakeBase()
      {
      }


      
  }
}
