using Drawing.Entities.SurfaceEntities;
using ZENTEZO.Converters;
using ZENTEZO.Exports.AutoReporters;
using ZENTEZO.Exports.AutoReporters.CommonTraits;
using ZENTEZO.Graphics;
using ZENTEZO.PropertyGridExtentions;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.CommonEnums;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Structures.Namings;
using System.Collections.Concurrent;
using System.ComponentModel;
using UnitConversionLib;
using TALNOROStructure_v3.Utilities.ExtensionMethods;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors;

/// <summary>
/// Abstract base for a bolt group in a connection. It keeps bolt type, size, assembly and
/// nut/washer choice, and each subclass lays out its own bolts through createwbolts.
/// </summary>
public abstract class BoltConnector : BoltAnchorBase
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

    public BoltConnector()
    {
    }

    public override bool IsShapeCongruent(ConnectionElement other, ShapeCongruentOption mode)
    {
        return true;
    }

    public override string GetObjectStringInfo(bool issimple)
    {
        return null;
    }

    public override DetailBase CreateSampleConnection(out bool showelement, out bool addpart)
    {
        // C# requires every out parameter to be set on every return path, so both flags are
        // assigned even when no sample is produced.
        showelement = false;
        addpart = false;
        return null;
    }

    public bool IsRoundBoltDistance
    {
        get { return true; }
        set { }
    }

    protected override bool? CalculateContitionalVisibleinner()
    {
        return null;
    }

    public BoltType BoltType
    {
        get { return default; }
        set { }
    }

    public string BoltSize
    {
        get { return null; }
        set { }
    }

    public bool IsChangeBoltDirection
    {
        get { return true; }
        set { }
    }

    protected override SolidBrep[] GetBrepSolidInner(DrawingSolidOption option, out bool assingautoparentobject)
    {
        // The out flag must be assigned before returning, whatever the array result is.
        assingautoparentobject = false;
        return null;
    }

    protected override Solid[] GetTechDrawingSolidInner(DrawingSolidOption drawoption, out bool assingautoparentobject)
    {
        assingautoparentobject = false;
        return null;
    }

    public Vector3d CalculateBoltGroupCenter()
    {
        return default;
    }

    public Bolt Bolt
    {
        get { return null; }
    }

    public Nut Nut1
    {
        get { return null; }
    }

    public Nut Nut2
    {
        get { return null; }
    }

    public WasherBase WasherBolt
    {
        get { return null; }
    }

    public WasherBase WasherNut1
    {
        get { return null; }
    }

    public WasherBase WasherNut2
    {
        get { return null; }
    }

    public override float CutDiameter
    {
        get { return 0; }
    }

    public float Get_e1min()
    {
        return 0;
    }

    public float Get_e2min()
    {
        return 0;
    }

    public float Get_pmin()
    {
        return 0;
    }

    public float Get_pmax()
    {
        return 0;
    }

    public bool IntersectShearPlaneThreadtedPartion
    {
        get { return true; }
    }

    public BoltNutWasherOption NutWasherOption
    {
        get { return null; }
        set { }
    }

    public float GetMinThickness()
    {
        return 0;
    }

    /// <summary>
    /// Category groups this property under that key in a property grid. It is virtual, so a derived
    /// connector can override how the assembly is exposed.
    /// </summary>
    [Category("BoltConnectorGenel")]
    public virtual BoltAssembly BoltAssembly
    {
        get { return null; }
        set { }
    }

    public float Length
    {
        get { return 0; }
        set { }
    }

    public float GetLb()
    {
        return 0;
    }

    public SurfaceEntity CreateBoltEntity()
    {
        return null;
    }

    /// <summary>
    /// Override of the base entity build. Subclasses of this connector inherit it unless they
    /// override it again.
    /// </summary>
    public override void CreateEntity()
    {
    }

    protected void CalculateBoltlength()
    {
    }

    /// <summary>
    /// Returns the base ConnectionElement type, so callers must cast if they need the connector
    /// type back.
    /// </summary>
    public override ConnectionElement CreateCopy()
    {
        return null;
    }
}
