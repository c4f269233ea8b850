/*
 * Aligns surface elements at Bottom, Top or Center; Bottom is 0.
 */
namespace ZENTEZO.Structures.StructureElements.SurfaceElements
{
    public enum SurfaceAlignment
    {
        Bottom,
        Top,
        Center
    }
}
