/*
 * Holds a frame design type as an auto-savable object. CreateCopy passes the given frame to a new
 * instance and copies DesingType across in its initializer. ToString shows the held design type.
 */
using CoreApi.AutoSaving;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureElements.Frames
{
    public class FrameDesingTyper : AutoSavable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameDesingTyper(Frame parentframe)
        {
            
        }

        public Frame ParentFrame { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public FrameDesignType DesingType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// The copy is a separate object from this one, so changing the copy's DesingType later
        /// leaves this instance as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameDesingTyper CreateCopy(Frame parentframe)
        {
            var res = new FrameDesingTyper(parentframe)
            {
                DesingType = DesingType
            };

            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetTypeAuto(Frame frame, ZENTEZO.Structures.StructureGroups.StructureGroup gurup)
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Returns the design type's own text, so the holder displays as its type.
            return DesingType.ToString();
        }
    }
}
