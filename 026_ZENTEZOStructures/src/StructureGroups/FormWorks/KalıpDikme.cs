namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    /// <summary>
    /// One row of a formwork shore capacity table: a shore of a type and length and the load it
    /// carries.
    /// </summary>
    public class KalıpDikme
    {
        public DikmeTipi Tip { get; set; }
        public float Uzunluk { get; set; }
        public float Dayanım { get; set; }
    }
}
