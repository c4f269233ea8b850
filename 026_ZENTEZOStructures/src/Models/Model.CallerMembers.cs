using System.Collections.Generic;
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Models
{
    // Values the callers of Model set and read under these names.
    public partial class Model
    {
        public List<Vector3d>[] endinsertsections { get; set; }

        public List<Vector3d>[] startinsertsections { get; set; }
    }
}
