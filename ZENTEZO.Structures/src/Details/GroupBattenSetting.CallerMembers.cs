namespace ZENTEZO.Structures.Details
{
    // Values the callers of GroupBattenSetting set and read under these names.
    public partial class GroupBattenSetting
    {
        public bool ParametreLu { get; set; }
    }
}
