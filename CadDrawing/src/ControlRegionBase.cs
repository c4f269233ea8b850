/*
 * Three option enums in the root namespace, for bolt display, vector sort key and drawing view.
 */
namespace CadDrawing
{
    public enum BoltViewOption
    {
        AddBolt,
        AddBoltHole,
        None
    }
    public enum vectorsorttype
    {
        X,
        Y,
        Z,
        ascx,
        ascy,
        descx,
        descy
    }
    /// <summary>
    /// Eleven views with values 0 to 10; Top is the default.
    /// </summary>
    public enum DrawViewType
    {
        Top,
        Bottom,
        Right,
        left,
        Front,
        Behind,
        ThreeD,
        Exploted3D,
        Back,
        Side,
        Axon
    }
}
