/*
 * Beam group extension choices: NearBoundPlane, FarBoundPlane, MiddlePlane or Manual.
 */
namespace ZENTEZO.Structures.StructureGroups.BeamGroup
{
    public enum BeamGroupExtendOption
    {
        NearBoundPlane,
        FarBoundPlane,
        MiddlePlane
        , Manual


    }
}
