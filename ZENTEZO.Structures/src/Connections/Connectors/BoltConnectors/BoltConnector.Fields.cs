using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Structures.Namings;
using System.Collections.Concurrent;
using System.ComponentModel;
using UnitConversionLib;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

/// <summary>
/// Abstract base for a bolt group in a connection. It keeps bolt type, size, assembly and
/// nut/washer choice, and each subclass lays out its own bolts through createwbolts.
/// </summary>
public abstract partial class BoltConnector : BoltAnchorBase
{
    /// <summary>
    /// These fields are internal, so code in the same assembly can read or set them without going
    /// through the public properties.
    /// </summary>
    internal BoltType bolttype;
    internal string boltsize;
    public float öngerme;
    internal bool isroundboltdistance;
    internal bool ischangeboltdirection;
    private BoltNutWasherOption nutwasheroption;
    private BoltAssembly boltassembly;
    private float bsy;

    /// <summary>
    /// Each concrete connector builds its own bolt set here, so the base class never fixes a
    /// pattern.
    /// </summary>
    protected abstract void createwbolts();

    /// <summary>
    /// Two bolt groups are the same shape when their patterns are (BoltAnchorBase) and their
    /// bolts are of one size and length.
    /// </summary>
    public override bool IsShapeCongruent(ConnectionElement other, ShapeCongruentOption mode)
    {
        return base.IsShapeCongruent(other, mode) && other is BoltConnector bolts && bolts.BoltSize == BoltSize && System.Math.Abs(bolts.Length - Length) < 1e-3;
    }
}
