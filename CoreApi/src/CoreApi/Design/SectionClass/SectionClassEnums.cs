namespace CoreApi.Design.SectionClass
{
    /// <summary>
    /// Eurocode 3 buckling curve of a section about one axis (EN 1993-1-1, 6.3.1.2): a0 (Zero),
    /// a, b, c (ci) and d.
    /// </summary>
    public enum BucklingCurveEc
    {
        Zero,
        A,
        ci,
        B,
        D,
    }

    /// <summary>
    /// Kind of section a section selector holds; selectors start with the value 0.
    /// </summary>
    public enum SectionSelectorSectionType
    {
        None,
        Chord,
        Diagonal,
    }
}
