using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;
namespace Doc
{
    /// <summary>
    /// Static, so every report reads one shared steel standard setting.
    /// </summary>
    public static class StaticValues
    {
        public static SteelStandart SteelStandart { get=>default; }
      
        
    }
}
