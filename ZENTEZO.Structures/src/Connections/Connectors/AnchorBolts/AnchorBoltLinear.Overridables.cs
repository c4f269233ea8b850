/*
 * Declares one abstract member that every non-abstract subclass of AnchorBoltLinear has to
 * implement.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using System.ComponentModel;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts
{
    // Members the subclasses of AnchorBoltLinear override (their overrides name them), declared here.
    public abstract partial class AnchorBoltLinear
    {
        /// <summary>
        /// It takes no arguments, so an override works from the group's own state; AnchorBoltRadial
        /// declares a matching abstract member of its own.
        /// </summary>
        public abstract Vector3d GetAnchorConcreteDirection();
    }
}
