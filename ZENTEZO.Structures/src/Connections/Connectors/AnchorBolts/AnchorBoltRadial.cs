/*
 * Radial counterpart of AnchorBoltLinear. It uses the same filtering by deleted index and the same
 * count taken from the computed positions, but places points on rays from a centre instead of on a
 * grid. Positions are recomputed on each read from NRadial, R and StartOfsetStep.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.Bolts;
using ZENTEZO.Structures.Connections.Connectors.BoltAnchorSizer;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltProperties;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.FrameArray;
using System.ComponentModel;
using System.Linq;
using static ZENTEZO.Structures.Connections.Connectors.BoltConnectors.BoltSlot;

namespace ZENTEZO.Structures.Connections.Connectors.AnchorBolts;

public abstract partial class AnchorBoltRadial : AnchorBolt, ICircleBoltAnchor
{
    /// <summary>
    /// Radius of the outermost anchor on each ray; anchors sit at R * j / onray for j from 1, so
    /// none lies at the centre.
    /// </summary>
    private float r;
    /// <summary>
    /// Indices into the full ray-major list, numbered k * onray + (j - 1) for ray k and anchor j.
    /// </summary>
    internal int[] deleteboltindex;
    /// <summary>
    /// Held in degrees; BoltsPositions converts it to radians.
    /// </summary>
    protected float startofsetstep;
    protected SplitInfo nradial;
    private BoltSlot boltslot;
    private StaggeredType staggeredtype;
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
        get { return r; }
        set { r = value; }
    }

    public float StartOfsetStep
    {
        get { return startofsetstep; }
        set { startofsetstep = value; }
    }

    /// <summary>
    /// The anchors left after the deleted ones, as the linear pattern counts them.
    /// </summary>
    public override int N
    {
        // With 4 rays of 2 anchors each and DeleteBoltIndex {0, 5}, this gives 6.
        get { return BoltsPositions.Length; }
    }

    public SplitInfo NRadial
    {
        get { return nradial; }
        set { nradial = value; }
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

    /// <summary>
    /// NRadial.RayCount rays around the centre (the first turned by StartOfsetStep degrees), on
    /// each Values.Sum() anchors evenly out to R, as the radial bolt group lays them; none without
    /// NRadial, the deleted ones left out.
    /// </summary>
    public override Vector2f[] BoltsPositions
    {
        get
        {
            if (nradial == null)
                return new Vector2f[0];
            // An onray of 0 gives each ray an empty range, so the division by onray below never
            // runs.
            int rays = nradial.RayCount, onray = nradial.Values.Sum();
            var positions = Enumerable.Range(0, rays).SelectMany(k =>
            {
                // Max(rays, 1) only guards the division, since rays 0 already leaves the range
                // empty; rays 4 with StartOfsetStep 45 gives 45, 135, 225 and 315 degrees.
                var a = 2 * System.Math.PI * k / System.Math.Max(rays, 1) + startofsetstep * System.Math.PI / 180;
                // With R 200 and onray 2, the anchors on the 0-degree ray are at (100, 0) and
                // (200, 0).
                return Enumerable.Range(1, onray).Select(j => new Vector2f((float)(System.Math.Cos(a) * r * j / onray), (float)(System.Math.Sin(a) * r * j / onray)));
            }).ToArray();
            // The index tested is the one in the full list, so deleting one anchor does not
            // renumber the others.
            return positions.Where((p, i) => deleteboltindex == null || !deleteboltindex.Contains(i)).ToArray();
        }
    }

    [Category("BoltConnectorLinearGenel")]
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
