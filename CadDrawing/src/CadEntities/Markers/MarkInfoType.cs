/*
 * Names five kinds of mark information; Material has value 0 and is the default.
 */
namespace CadDrawing.CadEntities.Markers
{
    public enum MarkInfoType
    {
        Material,
        PartName,
        AssemblyName,
        Length,
        Profile
    }
}
