/*
 * A beam part: its start, end and middle points and a beam type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;

namespace TalmeBex
{
    public class BeamData:PartData
    {
        public Points3d Start;
        public Points3d End;
        public Points3d MidPoints;
        public BeamType BeamType;
    }
}
