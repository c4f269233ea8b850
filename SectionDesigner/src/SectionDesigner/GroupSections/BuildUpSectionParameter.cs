namespace SectionDesigner
{
    /// <summary>
    /// How a part of a built-up section stands on the part before it: LeftBottom hangs it under
    /// that part (else it stands on it); fixInY / fixoutY mark its web held inside / outside for
    /// the AISC effective area; Thickness and MinThicknes are its section's largest and smallest
    /// thickness.
    /// </summary>
    public class BuildUpSectionParameter
    {
        public bool LeftBottom;
        public bool fixInY;
        public bool fixoutY;
        public float Thickness;
        public float MinThicknes;

        public BuildUpSectionParameter CreateCopy() => (BuildUpSectionParameter)MemberwiseClone();
    }
}
