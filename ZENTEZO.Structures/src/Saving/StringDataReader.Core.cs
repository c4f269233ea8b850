/*
 * Builds a chamfer from a kind name read as text and two sizes, converting both sizes to float.
 */
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;

namespace ZENTEZO.Structures.Saving
{
    public partial class StringDataReader
    {
        /// <summary>
        /// The chamfer of the named kind with the given sizes (radius kinds take the first).
        /// </summary>
        static ChamferBase CreateChamfer(string kind, double d1, double d2)
        {
            ChamferBase chamfer;
            // The kind is trimmed so surrounding spaces in the saved text still match a class
            // name; a null or unknown kind falls to ChamferNull.
            switch (kind?.Trim())
            {
                case nameof(ChamferLinear):
                    chamfer = new ChamferLinear((float)d1, (float)d2);
                    break;
                case nameof(ChamferRadius):
                    chamfer = new ChamferRadius((float)d1);
                    break;
                case nameof(ChamferRadiusInverse):
                    chamfer = new ChamferRadiusInverse((float)d1);
                    break;
                default:
                    chamfer = new ChamferNull();
                    break;
            }
            // Both sizes are set after construction whatever the kind, so ChamferRadius with 3 and
            // 5 still keeps d2 = 5.
            chamfer.d1 = (float)d1;
            chamfer.d2 = (float)d2;
            return chamfer;
        }
    }
}
