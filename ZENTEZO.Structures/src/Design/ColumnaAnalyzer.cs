namespace ZENTEZO.Structures.Design
{
    /// <summary>
    /// The analysis of a concrete column (the column formwork's Create makes one).
    /// </summary>
    public class ColumnaAnalyzer
    {
    }
}
