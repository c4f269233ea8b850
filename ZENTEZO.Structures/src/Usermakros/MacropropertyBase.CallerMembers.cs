namespace ZENTEZO.Structures.Usermakros
{
    // Values the callers of MacropropertyBase set and read under these names.
    public partial class MacropropertyBase
    {
        public double Length { get; set; }
    }
}
