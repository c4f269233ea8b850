/*
 * Brace split choices: All, OnlyFirst, OnlySecont, None or KeepLowerFrames.
 */
namespace ZENTEZO.Structures.StructureGroups.BraceGroups
{
    public enum BracexSplitOption
    {
        
        All,
        OnlyFirst,
        OnlySecont,
        None
        , KeepLowerFrames
    }
}
