/*
 * Lays anchors out as a rectangular grid. getX and getY turn each direction's count and spacings
 * into offsets from the first anchor. BoltsPositions crosses the two lists into points and drops
 * the indices listed in deleteboltindex, and N counts what remains. Nothing is cached, so changes
 * to N1, N2, Distances1, Distances2 or DeleteBoltIndex show on the next read without an update
 * call.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using System.ComponentModel;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using static ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltSlot;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Linq;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts;

public abstract partial class AnchorBoltLinear : AnchorBolt, ILinearBoltAnchor
{
    private bool isroundboltdistance;
    private float edir1start;
    private float edir1end;
    private float edir2start;
    private float edir2end;
    /// <summary>
    /// Anchor count along direction 1; a negative value yields no coordinates, because Coordinates
    /// clamps it to zero.
    /// </summary>
    protected int n1;
    protected int n2;
    /// <summary>
    /// Spacings along direction 1: entry i-1 is the gap from anchor i-1 to anchor i, and a shorter
    /// array repeats its last entry.
    /// </summary>
    private float[] distances1;
    private float[] distances2;
    /// <summary>
    /// Indices into the full grid before removal, numbered x-major as ix * n2 + iy; duplicates or
    /// out-of-range entries remove nothing extra.
    /// </summary>
    internal int[] deleteboltindex;
    private BoltSlot boltslot;
    private StaggeredType staggeredtype;
    protected LinearPatternAlingment dir1alingment;
    protected LinearPatternAlingment dir2alingment;
    private LinearPatternBound bound;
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
        get { return isroundboltdistance; }
        set { isroundboltdistance = value; }
    }

    public float eDir1Start
    {
        get { return edir1start; }
        set { edir1start = value; }
    }

    public float eDir1End
    {
        get { return edir1end; }
        set { edir1end = value; }
    }

    public float eDir2Start
    {
        get { return edir2start; }
        set { edir2start = value; }
    }

    public float eDir2End
    {
        get { return edir2end; }
        set { edir2end = value; }
    }

    public int N1
    {
        get { return n1; }
        set { n1 = value; }
    }

    public int N2
    {
        get { return n2; }
        set { n2 = value; }
    }

    /// <summary>
    /// Override of the base bolt count, read-only here because it follows from the pattern
    /// settings (the positions left after the deleted ones).
    /// </summary>
    public override int N
    {
        // Rebuilds the whole pattern on each read, so N1 3, N2 2 and DeleteBoltIndex {1} give 5.
        get { return BoltsPositions.Length; }
    }

    public float[] Distances1
    {
        get { return distances1; }
        set { distances1 = value; }
    }

    public float[] Distances2
    {
        get { return distances2; }
        set { distances2 = value; }
    }

    public int[] DeleteBoltIndex
    {
        get { return deleteboltindex; }
        set { deleteboltindex = value; }
    }

    private Vector2f[] TransformPositions(Vector2f[] positions)
    {
        return null;
    }

    public override Vector2f[] BoltsPositions
    {
        get
        {
            var x = getX();
            var y = getY();
            // x-major order: x {0,100} and y {0,50} give (0,0), (0,50), (100,0), (100,50), so
            // DeleteBoltIndex 2 names (100,0).
            var positions = x.SelectMany(a => y.Select(b => new Vector2f(a, b))).ToArray();
            // The index tested is the one in the full grid, so deleting one anchor does not
            // renumber the others.
            return positions.Where((p, i) => deleteboltindex == null || !deleteboltindex.Contains(i)).ToArray();
        }
    }

    public BoltSlot BoltSlot
    {
        get { return boltslot; }
        set { boltslot = value; }
    }

    [Category("BoltConnectorLinearGenel")]
    public StaggeredType StaggeredType
    {
        get { return staggeredtype; }
        set { staggeredtype = value; }
    }

    public LinearPatternAlingment Dir1Alingment
    {
        get { return dir1alingment; }
        set { dir1alingment = value; }
    }

    public LinearPatternAlingment Dir2Alingment
    {
        get { return dir2alingment; }
        set { dir2alingment = value; }
    }

    /// <summary>
    /// Coordinates of n anchors from the first, at the spacings given (a missing spacing repeats
    /// the last one).
    /// </summary>
    private static float[] Coordinates(int n, float[] distances)
    {
        // The first coordinate stays 0, so every offset is measured from the first anchor; n of 0
        // or less gives an empty array.
        var c = new float[System.Math.Max(n, 0)];
        // Example: n 4 with distances {100, 150} gives 0, 100, 250, 400, the last gap reusing 150;
        // null or empty distances put every anchor at 0.
        for (int i = 1; i < c.Length; i++)
            c[i] = c[i - 1] + (distances == null || distances.Length == 0 ? 0 : distances[System.Math.Min(i - 1, distances.Length - 1)]);
        return c;
    }

    public virtual float[] getX()
    {
        // Edge distances and alignment are not applied here, so the offsets start at 0 rather than
        // at eDir1Start.
        return Coordinates(n1, distances1);
    }

    public virtual float[] getY()
    {
        return Coordinates(n2, distances2);
    }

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

    internal override void SetAutoPositioning()
    {
    }

    public override ConnectionElement CreateCopy()
    {
        return null;
    }
}
