namespace ZENTEZO.Structures.Materials
{
    public abstract partial class FrameMaterial
    {
        /// <summary>
        /// Called when a group that uses the material sets its depended elements; a material is
        /// shared by value and keeps no elements of its own to update.
        /// </summary>
        public void SetDependedElements()
        {
        }
    }
}
