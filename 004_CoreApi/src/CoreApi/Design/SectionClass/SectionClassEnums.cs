namespace CoreApi.Design.SectionClass
{
    /// <summary>
    /// Eurocode 3 buckling curve of a section about one axis; Zero when none applies.
    /// </summary>
    public enum BucklingCurveEc
    {
        Zero,
        A,
        ci,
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
