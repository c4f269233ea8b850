using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FrameArray;
using System.ComponentModel;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts
{
    // Members the subclasses of AnchorBoltRadial override (their overrides name them), declared here.
    public abstract partial class AnchorBoltRadial
    {
        public abstract Vector3d GetAnchorConcreteDirection();
    }
}
