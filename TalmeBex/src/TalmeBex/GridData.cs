/*
 * A grid whose labels and coordinates for X, Y and Z are all stored as strings, not numbers.
 */
using Saver;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    public class GridData : SaveObjeBase
    {
        public string LabelX;
        public string LabelY;
        public string LabelZ;
        public string CoordinateX;
        public string CoordinateY;
        public string CoordinateZ;
    }
}
