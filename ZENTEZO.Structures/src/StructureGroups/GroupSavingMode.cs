/*
 * Internal enum for structure groups with two values, Normal (0) and OnlySetting (1).
 */
namespace ZENTEZO.Structures.StructureGroups
{
    enum GroupSavingMode
    {
        Normal,
        OnlySetting
    }
}
