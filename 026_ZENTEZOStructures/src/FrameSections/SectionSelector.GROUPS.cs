namespace ZENTEZO.Structures.FrameSections
{
    public partial class SectionSelector
    {
        /// <summary>
        /// Called when a group that uses the selector sets its depended elements; the selector is
        /// shared by value and keeps no elements of its own to update.
        /// </summary>
        public void SetDependedElements()
        {
        }
    }
}
