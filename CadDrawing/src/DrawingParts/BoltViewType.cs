/*
 * Four bolt view choices; Top is value 0 and None is third.
 */
namespace CadDrawing.DrawingParts
{
    public enum BoltViewType { Top, Side, None, InPlan }

}
