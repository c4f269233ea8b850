/*
 * A weld segment running from P1 to P2 with a direction V3 and a used flag; IsConnected answers
 * true with no inversion for any segment, and Invert changes nothing.
 */
using ZENTEZO.Graphics;

namespace ZENTEZO.Structures.Connections.Connectors.Welds
{
    public class WeldSegments
    {
        public bool IsUsed = false;

        public Vector3d P1 { get; set; }
        public Vector3d P2 { get; set; }
        public Vector3f V3 { get; set; }

        public bool IsConnected(WeldSegments other, out bool Invert)
        {
            Invert = false;
            return true;
        }

        public void Invert()
        {
            
        }
     

    }
}
