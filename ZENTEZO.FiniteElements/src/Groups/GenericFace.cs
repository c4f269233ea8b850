namespace ZENTEZO.FiniteElements.Groups
{
    /// <summary>
    /// A border face of a shell group.
    /// </summary>
    public class GenericFace
    {
        /// <summary>
        /// Set when the loads of the face are among those suggested for removal (they were passed
        /// on to frames).
        /// </summary>
        public bool KaldırılmasıÖnerilenYüklerdenMi { get; set; }
    }
}
