using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;

namespace ZENTEZO.Structures.Connections.ConnectionsExplorer
{
    /// <summary>
    /// A plate inside an H section at a point of it (where another member meets it): a stiffener
    /// on the frame at that point. The haunch joints hold four (PlateTop, PlateBottom, PlateRight,
    /// PlateLeft) and lay none of them.
    /// </summary>
    public class PartPlateHSectionPointInterSectionElement : PartStiffener
    {
    }
}
