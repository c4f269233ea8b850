using System;

namespace ZENTEZO.Structures.Connections.BeamBeam
{
    /// <summary>
    /// The beam-to-beam kind of connection; as a linker's connection type, BeamBeamConnection.
    /// </summary>
    public class BeamBeamConnectionType
    {
        public static implicit operator Type(BeamBeamConnectionType kind) => typeof(BeamBeamConnection);
    }
}
