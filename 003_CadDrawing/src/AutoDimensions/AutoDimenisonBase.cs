using CadDrawing.DrawingParts;
using System.Runtime.CompilerServices;

namespace CadDrawing.AutoDimensions
{
    /// <summary>
    /// Every auto-dimensioner puts its dimensions in through the single Insert call.
    /// </summary>
    public abstract class AutoDimenisonBase
    {
        public abstract void Insert();
    }
}
