using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Loads;
using System.Linq;

namespace ZENTEZO.Structures.Designers.Connection2.ComponentModelEC
{
    public class EndPlateTsupResult
    {
        /// <summary>
        /// The array is stored and returned by reference, so changes made through the property are
        /// visible to every holder of this result.
        /// </summary>
        double[] _Leff_single;
        /// <summary>
        /// evey bolt row will have Leff single
        /// </summary>
        /// <value>
        /// The c_single.
        /// indexes from end to web
        /// </value>
        public double[] Leff_single { get => _Leff_single; set => _Leff_single = value; }

        /// <summary>
        /// Nullable entries let a row carry no group length, unlike Leff_single, where every row
        /// has a value.
        /// </summary>
        double?[] _Leff_group;
        bool[] _BoltInWeb;
        double[] _Forces;
        double _m;
        double _mx;

        /// <summary>
        /// evey bolt row group will have Leff_2group
        /// </summary>
        /// <value>
        /// The c_grou.
        /// indexes from end to web
        /// </value>
        public double?[] Leff_group { get => _Leff_group; set => _Leff_group = value; }
        /// <summary>
        /// Array properties hand out the stored instance itself; no copy is made on get or set.
        /// </summary>
        public double[] Forces { get => _Forces; set => _Forces = value; }
        public bool[] BoltInWeb { get => _BoltInWeb; set => _BoltInWeb = value; }
        public double m { get => _m; set => _m = value; }
        public double mx { get => _mx; set => _mx = value; }
        public EndPlateBoltRowLocation[] RowsType { get => _RowsType; set => _RowsType = value; }

        EndPlateBoltRowLocation[] _RowsType;
    }
}
