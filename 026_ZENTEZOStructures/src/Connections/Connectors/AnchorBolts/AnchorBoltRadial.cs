using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FrameArray;
using System.ComponentModel;
using static ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltSlot;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts;

/// <summary>
/// Circular anchor pattern on radius R. Placement uses a start offset step and a radial split, and
/// the class supports deleted bolt indices, a slot and staggering.
/// </summary>
public abstract partial class AnchorBoltRadial : AnchorBolt, ICircleBoltAnchor
{
    private float r;
    /// <summary>
    /// Indices of bolts left out of the circle. It is internal, so assembly code can change it
    /// without the property.
    /// </summary>
    internal int[] deleteboltindex;
    /// <summary>
    /// These fields are protected, so derived patterns can use them when placing bolts.
    /// </summary>
    protected float startofsetstep;
    protected SplitInfo nradial;
    private BoltSlot boltslot;
    private StaggeredType staggeredtype;
    /// <summary>
    /// Holds subscribers for the custom add/remove accessors of PropertyChanged.
    /// </summary>
    private PropertyChangedEventHandler propertyChangedHandler;

    public AnchorBoltRadial()
    {
    }

    protected override void CreateInner()
    {
    }

    protected override void UpdateInner()
    {
    }

    public float R
    {
        get { return 0; }
        set { }
    }

    public float StartOfsetStep
    {
        get { return 0; }
        set { }
    }

    public override int N
    {
        get { return 0; }
    }

    public SplitInfo NRadial
    {
        get { return null; }
        set { }
    }

    public int[] DeleteBoltIndex
    {
        get { return null; }
        set { }
    }

    private Vector2f[] TransformPositions(Vector2f[] positions)
    {
        return null;
    }

    public override Vector2f[] BoltsPositions
    {
        get { return null; }
    }

    /// <summary>
    /// This uses the same property-grid category key as the linear pattern, so both show their slot
    /// settings under one group.
    /// </summary>
    [Category("BoltConnectorLinearGenel")]
    public BoltSlot BoltSlot
    {
        get { return null; }
        set { }
    }

    [Category("BoltConnectorLinearGenel")]
    public StaggeredType StaggeredType
    {
        get { return default; }
        set { }
    }

    /// <summary>
    /// Unlike the linear version, this has no rounding-corner flag; only the edge-distance search
    /// is selectable.
    /// </summary>
    public LinearPatternBound GetBound(bool findedgedistances)
    {
        return null;
    }

    public event PropertyChangedEventHandler PropertyChanged
    {
        add { }
        remove { }
    }

    private void OnPropertyChanged(string propertyName)
    {
    }

    internal override void SetAutoPositioning()
    {
    }

    public override ConnectionElement CreateCopy()
    {
        return null;
    }
}
