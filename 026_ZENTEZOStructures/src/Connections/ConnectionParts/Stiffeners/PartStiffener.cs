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

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PartStiffener(Frame frame, Vector3d point, StiffenerDock dock)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PartStiffener(Frame frame, StiffenerDock dock)
    {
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

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void CreateInner()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void UpdateInner()
    {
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

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override bool? CalculateContitionalVisibleinner() => new bool?();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Vector2d[] GetStiffPointsXstartZero(GeometricSection section)
    {
      // Shifts every outline point left by the smallest x so the leftmost point lands on x = 0;
      // for xs 5, 8, 12 the result is 0, 3, 7. An empty section leaves the array empty and the
      // shift unused.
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
    /// Duplicates are dropped because adjacent edges share end points; Distinct keeps the first
    /// occurrence, so the remaining points stay in contour order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Vector2d[] GetStiffPoints(GeometricSection section) => section.GetSectionShapeData(SectionDesigner.ModelingInfo.SectionPolygonPointsType.HighQuality).Regions[0].calculatePathPoints().ToList<Vector2d>().Distinct<Vector2d>().ToArray<Vector2d>();

    protected override Vector3d BaseMidPlanePosition
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override ConnectionElement Clone() => new PartStiffener()
    {
      Points = ((Vector3d[]) this.Points.Clone())
    };

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override ConnectionElement CreateCopy()
    {
      // Unlike Clone, this copies the base plate data through CopyToInner and then keeps the same
      // Frame and Dock references as the source.
      PartStiffener partStiffener = new PartStiffener();
      this.CopyToInner(partStiffener);
      partStiffener.Frame = this.Frame;
      partStiffener.Dock = this.Dock;
      return partStiffener;
    }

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

    [MethodImpl(MethodImplOptions.NoInlining)]
    object IMoveObject.GetParentUpdateObject() => base.Parent.ParentPart;

    MoveMode IMoveObject.Mode
    {
      [MethodImpl(MethodImplOptions.NoInlining)] get;
    }
  }
}
