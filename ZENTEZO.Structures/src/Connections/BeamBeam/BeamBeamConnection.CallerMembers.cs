namespace ZENTEZO.Structures.Connections.BeamBeam
{
    // Values the callers of BeamBeamConnection set and read under these names.
    public partial class BeamBeamConnection
    {
        public int Gage { get; set; }
    }
}
