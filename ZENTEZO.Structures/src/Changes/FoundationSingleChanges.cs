/*
 * Keeps the single foundation given at construction and a settable reference point. Refreshing
 * records nothing, and every IsChanged call reports a change.
 */
using ZENTEZO.Structures.StructureElements.SurfaceElements;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Tools;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements.Foundation;

namespace ZENTEZO.Structures.Changes
{
    public class FoundationSingleChanges : Changes
    {

        /// <summary>
        /// The foundation is stored as given, with no null check.
        /// </summary>
        public FoundationSingleChanges(FoundationSingle found) {
            FoundationSingle = found;
        }
        public FoundationSingle FoundationSingle { get; set; }
        public Vector3d ReferencePoint { get; set; }

        public override void UpdateInfo()
        {
        
        }

        public override bool IsChanged()
        {
            return true;
        }
    }
}
