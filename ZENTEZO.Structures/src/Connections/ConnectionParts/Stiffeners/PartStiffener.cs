/*
 * Builds a plate stiffener that sits inside a frame member, between its flanges, at a chosen point
 * along the member. CreateInner reads the frame, the point and the plate sizes, then sets the
 * plate's directions, position and four corner points. UpdateInner simply reruns that build. The
 * static helpers read a section's first region outline as a point list, optionally shifted so its
 * smallest x is 0. Copies are made through Clone, which carries only the points, or through
 * CreateCopy, which also shares Frame and Dock.
 */
using SectionDesigner;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase.CornersChamfer;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

#nullable disable
namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
  public partial class PartStiffener : PartPlate, IMoveObject
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public PartStiffener()
    {
    }

    /// <summary>
    /// Sets Frame and Dock through the other constructor first, then stores the point.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public PartStiffener(Frame frame, Vector3d point, StiffenerDock dock)
      : this(frame, dock)
    {
      this.Location = point;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PartStiffener(Frame frame, StiffenerDock dock)
    {
      this.Frame = frame;
      this.Dock = dock;
    }

    public Frame Frame
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
      [MethodImpl(MethodImplOptions.NoInlining)] internal set;
    }

    public StiffenerDock Dock
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
      [MethodImpl(MethodImplOptions.NoInlining)] internal set;
    }

    internal Vector3d center
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
      [MethodImpl(MethodImplOptions.NoInlining)] set;
    }

    [Browsable(false)]
    public Vector3d Location
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
      [MethodImpl(MethodImplOptions.NoInlining)] set;
    }

    [Category("StiffenerSize")]
    public StiffendersShape Shape
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
      [MethodImpl(MethodImplOptions.NoInlining)] set;
    }

    public ChamferBase C1
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
      [MethodImpl(MethodImplOptions.NoInlining)] set;
    }

    /// <summary>
    /// Lays the stiffener square to its member's axis at the level of its point, between the inner
    /// faces of the member's flanges; across, from the web's face out PlateHeight (else to the
    /// flange's edge) on the side of the web its point is on, on both sides when the point is on
    /// the web; a plate of given sizes (Plate) out its PlateY and its PlateX thick.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void CreateInner()
    {
      // With no frame, nothing is built and the earlier geometry is kept.
      if (this.Frame == null)
        return;
      Frame frame = this.Frame;
      Vector3d offaxis = this.Location - frame.DrawStart;
      double across = offaxis.Dot(frame.DirectionY);
      double web = frame.GetWebHalfThickness();
      // Half the member height less one flange thickness; for example, Height 300 and tf 10 give
      // 140. A null section counts tf as 0.
      double depth = frame.Height / 2.0 - (frame.Section?.tf ?? 0.0);
      double outer = this.PlateHeight > 0.0 ? web + this.PlateHeight : this.Plate.PlateY > 0.0 ? web + this.Plate.PlateY : frame.Width / 2.0;
      if (this.Plate.PlateX > 0.0)
        this.Thickness = (float) this.Plate.PlateX;
      // Example with web half-thickness 5 and outer 105: across 20 gives 5..105, across −20 gives
      // −105..−5, and across 0 spans −105..105.
      double from = across > web ? web : -outer;
      double to = across < -web ? -web : outer;
      this.MainDirection = frame.DirectionZ;
      this.TopDirection = frame.DirectionY;
      this.Normal = frame.DirectionX;
      // Projects the point onto the member axis, so only its position along the member affects the
      // plate's position.
      this.Position = frame.DrawStart + frame.DirectionX * offaxis.Dot(frame.DirectionX);
      this.SetPlatePoints(new Vector2d(-depth, from), new Vector2d(depth, from), new Vector2d(depth, to), new Vector2d(-depth, to));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void UpdateInner()
    {
      // Updating rebuilds the whole plate from the current frame and settings.
      this.CreateInner();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void controlcut()
    {
    }

    public float Ofset
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
      [MethodImpl(MethodImplOptions.NoInlining)] set;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void kur()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void kureğri()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void kurdüz()
    {
    }

    /// <summary>
    /// Always returns a null bool?.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override bool? CalculateContitionalVisibleinner() => new bool?();

    /// <summary>
    /// Shifts all points so the smallest x becomes 0; for example, x values −50 and 10 become 0 and
    /// 60. An empty array comes back empty.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Vector2d[] GetStiffPointsXstartZero(GeometricSection section)
    {
      Vector2d[] stiffPoints = GetStiffPoints(section);
      double num = double.MaxValue;
      foreach (Vector2d vector2d in stiffPoints)
      {
        if (vector2d.x < num)
          num = vector2d.x;
      }
      for (int index = 0; index < stiffPoints.Length; ++index)
        stiffPoints[index].x -= num;
      return stiffPoints;
    }

    /// <summary>
    /// Reads only Regions[0] at HighQuality, so the section needs at least one region. Repeated
    /// points are removed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Vector2d[] GetStiffPoints(GeometricSection section) => section.GetSectionShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType.HighQuality).Regions[0].calculatePathPoints().ToList<Vector2d>().Distinct<Vector2d>().ToArray<Vector2d>();

    protected override Vector3d BaseMidPlanePosition
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
    }

    /// <summary>
    /// The new stiffener gets a copy of the Points array only; Frame, Dock and the other settings
    /// stay at their defaults.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override ConnectionElement Clone() => new PartStiffener()
    {
      Points = ((Vector3d[]) this.Points.Clone())
    };

    /// <summary>
    /// Frame and Dock are assigned after CopyToInner, so the copy shares the same Frame and Dock
    /// objects as the source.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override ConnectionElement CreateCopy()
    {
      PartStiffener partStiffener = new PartStiffener();
      this.CopyToInner(partStiffener);
      partStiffener.Frame = this.Frame;
      partStiffener.Dock = this.Dock;
      return partStiffener;
    }

    /// <summary>
    /// Returns the default vector, which is zero; subclasses may override it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual Vector3d GetOfsetDir() => default(Vector3d);

    [MethodImpl(MethodImplOptions.NoInlining)]
    void IMoveObject.Move(CopyData data)
    {
    }

    MoveInfo IMoveObject.MoveInfo
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
    }

    /// <summary>
    /// Requires Parent to be set, and returns that parent's ParentPart.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    object IMoveObject.GetParentUpdateObject() => base.Parent.ParentPart;

    MoveMode IMoveObject.Mode
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
    }
  }
}
