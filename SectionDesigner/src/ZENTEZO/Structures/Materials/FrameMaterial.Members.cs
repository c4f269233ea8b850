namespace ZENTEZO.Structures.Materials
{
    public abstract partial class FrameMaterial
    {
        /// <summary>
        /// The fixed name an analysis section's database id carries (the section name is its group).
        /// </summary>
        public const string OnuYapKimse = "OnuYapKimse";
    }
}
