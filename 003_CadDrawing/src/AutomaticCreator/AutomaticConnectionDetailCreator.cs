using System.Runtime;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections;

using CadDrawing.AutoDimensions;
using CadDrawing.DrawingPages;
using CadDrawing.DrawingParts;
using CadDrawing.HiddenLines;

namespace CadDrawing.AutomaticCreator
{
    /// <summary>
    /// Places a connection detail view for one Part; ExtendLength is the extra length kept around
    /// that part in the view.
    /// </summary>
    public class AutomaticConnectionDetailCreator
    {
        private Part part;
        private double extendLength;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AutomaticConnectionDetailCreator(Part part) { }

        public Part Part { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public double ExtendLength { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// newdrawingposition is the 2D insertion point on the drawing. Connectors are included
        /// unless addconnectors is passed as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(Vector2d newdrawingposition, bool addconnectors = true) { }
    }
}
