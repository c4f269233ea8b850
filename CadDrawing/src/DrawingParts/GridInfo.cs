/*
 * Declares a grid entry made from a name, two points and a GridType. Name and GridType are exposed
 * as properties, and private fields of the same types sit beside them.
 */
using CadDrawing.EdgeResults;
using CadDrawing.HiddenLines;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Materials;
using ZENTEZO.Structures.Namings;
using System.Runtime.CompilerServices;
namespace CadDrawing.DrawingParts
{
    public class GridInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GridInfo(string name, Vector3d firstpoint, Vector3d secontpoint, GridType type)
        {
        }

        public GridType GridType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(GridType);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        private GridType gridtype;
        private string name;
    }
}
