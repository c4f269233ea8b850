namespace nDocument
{
    /// <summary>
    /// Values are fixed numbers, so inserting a kind in the middle would shift every later value;
    /// new kinds go after Isaret at 19.
    /// </summary>
    public enum ObjType
    {
        Nothing = 0,
        NewLine = 1,
        NewPage = 2,
        Text = 3,
        Table = 4,
        Heading1 = 5,
        Heading2 = 6,
        Heading3 = 7,
        Heading4 = 8,
        Picture = 9,
        EndDoc = 10,
        HorizRul = 11,
        Link = 12,
        Equation = 13,
        GizliAlan = 14,
        ExtraSpace = 15,
        VectorDraw = 16,
        VerticalSpaceUntilAutoExtraSpaceEnd = 17,
        Isaret = 18,
        /// <summary>
        /// A numbered heading (Heading object) and a heading given as plain text.
        /// </summary>
        Header = 19,
        Heading = 20,
        /// <summary>
        /// Process card: lines laid out on a grid, GPRMaxSatUz cells long.
        /// </summary>
        IslemKarti = 21,
    }

    /// <summary>
    /// Values start at zero, so a default TextType is TextBold.
    /// </summary>
    public enum TextType
    {
        TextBold = 0,
        TextUnderlined = 1,
        ColorBlue = 2,
        ColorRed = 3,
    }
}
