using ZENTEZO.Structures;
using ZENTEZO.Structures.DesingCodes;
namespace Doc
{
    /// <summary>
    /// Static, so every report reads one shared steel standard setting: the reporting standard of
    /// the current structure's code group.
    /// </summary>
    public static class StaticValues
    {
        public static SteelStandart SteelStandart { get => Structure.CurrentUIStructure?.DesignCodeGroup?.SteelStandartTypeRaporlama ?? default; }
      
        
    }
}
