using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Namings;
using System.Runtime.CompilerServices;

using CadDrawing.DrawingPages;
using CadDrawing.DrawingParts;
using CadDrawing.EdgeResults;
using WW.Cad.Model.Entities;
using WW.Math;


namespace CadDrawing.AutomaticCreator
{
    /// <summary>
    /// Creates marks for the given parts. IsOnlyOneMark limits the output to a single mark.
    /// </summary>
    public class CreateSelectedMarks
    {
        public bool IsOnlyOneMark;
        public Part[] Parts;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CreateSelectedMarks(Part[] markparts, bool isonlyonemark = false) { }
        /// <summary>
        /// The three flags are independent: arrange the marks automatically, add them to the
        /// graphics, and first check whether each part is markable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Create(bool autoarrangemarks, bool isaddtographics, bool iscontrolismarkable) { }
    }
}
