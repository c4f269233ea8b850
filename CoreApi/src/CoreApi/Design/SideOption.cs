namespace CoreApi.Design
{
    /// <summary>
    /// Section side (axis) a section property is asked for; Side2 is the name older code uses for Right.
    /// </summary>
    public enum SideOption
    {
        Left,
        Right,
        Side2 = Right,
    }
}
