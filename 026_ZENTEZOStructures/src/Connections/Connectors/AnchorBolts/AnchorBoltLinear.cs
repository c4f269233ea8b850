using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using System.ComponentModel;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using static ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltSlot;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts;

/// <summary>
/// Linear anchor pattern along two directions. Each direction has its own count, distance array,
/// start and end edge distance and alignment, and the class also supports a slot, staggering and
/// deleted bolt indices.
/// </summary>
public abstract partial class AnchorBoltLinear : AnchorBolt, ILinearBoltAnchor
{
    private bool isroundboltdistance;
    private float edir1start;
    private float edir1end;
    private float edir2start;
    private float edir2end;
    /// <summary>
    /// The counts are protected, so derived patterns can read them while building bolts.
    /// </summary>
    protected int n1;
    protected int n2;
    private float[] distances1;
    private float[] distances2;
    /// <summary>
    /// Indices of bolts left out of the pattern. It is internal, so assembly code can change it
    /// directly besides the DeleteBoltIndex property.
    /// </summary>
    internal int[] deleteboltindex;
    private BoltSlot boltslot;
    private StaggeredType staggeredtype;
    protected LinearPatternAlingment dir1alingment;
    protected LinearPatternAlingment dir2alingment;
    private LinearPatternBound bound;
    /// <summary>
    /// The event uses custom add/remove accessors, so subscribers would be held in this field
    /// rather than in a compiler-generated one.
    /// </summary>
    private PropertyChangedEventHandler propertyChangedHandler;

    public AnchorBoltLinear()
    {
    }

    protected override void CreateInner()
    {
    }

    protected override void UpdateInner()
    {
    }

    public void UpdateDistances()
    {
    }

    public bool IsRoundBoltDistance
    {
        get { return true; }
        set { }
    }

    public float eDir1Start
    {
        get { return 0; }
        set { }
    }

    public float eDir1End
    {
        get { return 0; }
        set { }
    }

    public float eDir2Start
    {
        get { return 0; }
        set { }
    }

    public float eDir2End
    {
        get { return 0; }
        set { }
    }

    public int N1
    {
        get { return 0; }
        set { }
    }

    public int N2
    {
        get { return 0; }
        set { }
    }

    /// <summary>
    /// Override of the base bolt count, read-only here because it follows from the pattern
    /// settings.
    /// </summary>
    public override int N
    {
        get { return 0; }
    }

    public float[] Distances1
    {
        get { return null; }
        set { }
    }

    public float[] Distances2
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

    public BoltSlot BoltSlot
    {
        get { return null; }
        set { }
    }

    /// <summary>
    /// Category groups this property with the other linear-pattern settings in a property grid.
    /// </summary>
    [Category("BoltConnectorLinearGenel")]
    public StaggeredType StaggeredType
    {
        get { return default; }
        set { }
    }

    public LinearPatternAlingment Dir1Alingment
    {
        get { return default; }
        set { }
    }

    public LinearPatternAlingment Dir2Alingment
    {
        get { return default; }
        set { }
    }

    public virtual float[] getX()
    {
        return null;
    }

    public virtual float[] getY()
    {
        return null;
    }

    /// <summary>
    /// The two flags choose whether edge distances are found and whether rounded corners are used
    /// for the bound.
    /// </summary>
    public LinearPatternBound GetBound(bool findedgedistances, bool useroundingcorner)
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

    /// <summary>
    /// Internal override, so only code in this assembly can trigger automatic positioning.
    /// </summary>
    internal override void SetAutoPositioning()
    {
    }

    public override ConnectionElement CreateCopy()
    {
        return null;
    }
}
