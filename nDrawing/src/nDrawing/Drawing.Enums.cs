namespace nDrawing
{
    /// <summary>
    /// DrwngEnts numbers differ from DrwngObjTypes: Line is 1 in both, but Circle is 3 here and 4
    /// there, so one cannot be cast to the other.
    /// </summary>
    public enum DrwngEnts
    {
        Point = 0,
        Line = 1,
        PLine = 2,
        Circle = 3,
        Arc = 4,
        Text = 5,
        Dimension = 6,
        Insert = 7,
        /// <summary>
        /// Kind of an entity that is only waiting to be deleted; the base Entity reports it.
        /// </summary>
        drForDELETE = 8,
    }

    public enum DrwngObjTypes
    {
        None = 0,
        Line = 1,
        PLine = 2,
        PLine2 = 3,
        Circle = 4,
        Arc = 5,
        Text = 6,
        Dimension = 7,
        Insert = 8,
        /// <summary>
        /// LastPrimativeCheck and Block share the value 9, so they compare equal and a switch
        /// cannot hold both labels.
        /// </summary>
        LastPrimativeCheck = 9,
        Block = 9,
        Vertex = 10,
        Layer = 11,
        TextStyle = 12,
        DimStyle = 13,
    }

    public enum Linetype
    {
        /// <summary>
        /// ByLayer is 999 and None is 10, well away from the pen styles 0 to 4 and the named
        /// linetypes 100 and 101.
        /// </summary>
        ByLayer = 999,
        PenSolid = 0,
        PenDash = 1,
        PenDot = 2,
        PenDashDot = 3,
        PenDashDotDot = 4,
        None = 10,
        LineCENTER = 100,
        LineHIDDEN = 101,
        LineCONTINUOUS = 102,
        /// <summary>
        /// The upper-case names are the DXF line types the pens draw; BYLAYER and BYBLOCK are the
        /// same as ByLayer and ByBlock.
        /// </summary>
        ByBlock = 998,
        BYLAYER = ByLayer,
        BYBLOCK = ByBlock,
        CONTINUOUS = 200,
        Solid = 201,
        DASHED = 202,
        DASHED2 = 203,
        DASHEDX2 = 204,
        HIDDEN = 205,
        HIDDEN2 = 206,
        HIDDENX2 = 207,
        CENTER = 208,
        CENTER2 = 209,
        CENTERX2 = 210,
        PHANTOM = 211,
        PHANTOM2 = 212,
        PHANTOMX2 = 213,
        DashDotGap = 214,
        Central = 215,
        Hidden = 216,
        Dot = 217,
        Dash = 218,
        DashDot = 219,
        Divide = 220,
        /// <summary>
        /// A DXF line type name that is none of the known ones.
        /// </summary>
        AutoCAD = 221,
    }

    public enum SupportedDxfSave
    {
        /// <summary>
        /// DXF12 is zero, so a default SupportedDxfSave picks it.
        /// </summary>
        DXF12 = 0,
        DXF2000v3 = 1,
        DWGUnSupported = 2,
        DXF2000v1 = 3,
        DXF2k_v0 = 4,
        DXF2k_v2 = 5,
    }
}
