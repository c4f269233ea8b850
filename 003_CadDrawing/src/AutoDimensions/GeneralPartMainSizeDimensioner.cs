using CadDrawing.DrawingParts;
using System.Runtime.CompilerServices;

using ZENTEZO.Graphics;

namespace CadDrawing.AutoDimensions
{
    /// <summary>
    /// Main size dimensions for parts that are neither frames nor plates.
    /// </summary>
    public class GeneralPartMainSizeDimensioner : AutoDimenisonBase
    {
        private Part part;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralPartMainSizeDimensioner(Part part) { }

        public Part Part { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Insert() { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void creategeneral() { }
    }
}
