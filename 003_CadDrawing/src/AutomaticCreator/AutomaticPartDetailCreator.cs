using CadDrawing.DrawingParts;
using System.Runtime;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;

using CadDrawing.AutoDimensions;
using CadDrawing.DrawingPages;

namespace CadDrawing.AutomaticCreator
{
    /// <summary>
    /// Places a part detail view; ExtendLength is the margin kept around the Part in the view.
    /// </summary>
    public class AutomaticPartDetailCreator
    {
        private double extendLength;
        private Part part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticPartDetailCreator(Part part) { }

        public double ExtendLength { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public Part Part { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Same signature as the connection detail Insert, so both can be called the same way;
        /// connectors are on by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(Vector2d newdrawingposition, bool addconnectors = true) { }
    }
}
