/*
 * Adds stirrup behaviour to RebarBase. A stirrup keeps a RebarFrameInfo for axes, a ParentBar
 * whose Distance places it along its member, and a spacing Lk. From these, LayAlong makes evenly
 * spaced copies through CreateCopy. StirrupCircle, StirrupPolygon and StirrupRectangle each
 * compute their own points and pass them through CreateSegmentPoints, so their GetRebarPoints
 * yields per-segment quads. Colour follows the parent, and floor-plan solid options skip the base
 * plane cut.
 */
namespace ZENTEZO.Structures.ConcreteRebar;

using System.Collections.Generic;
using System.Drawing;

using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Curves;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using Structures.Namings;
using ZENTEZO.Mathematics;

public abstract class StirrupBase : RebarBase, IRebarFrameInfoContain
{

    private RebarFrameInfo rebarframeinfo;
    public float ofset;

    public RebarFrameInfo FrameInfo
    {
        get { return rebarframeinfo; }
        set { rebarframeinfo = value; }
    }

    /// <summary>
    /// Follows the parent's colour instead of the fixed rebar colour, so Parent must be set.
    /// </summary>
    public override Color GetColor()
    {
        return Parent.GetColor();
    }



    #region Parent Bar

    /// <summary>
    /// Only its Distance is used here: the stirrup's position, read by StirrupCircle.GetRebarPoints
    /// and LayAlong.
    /// </summary>
    public FrameBarBase ParentBar { get; set; }

    private float d1;
    private float d2;

    public float lc { get; set; }
    public float D1 { get => d1; set => d1 = value; }
    public float D2 { get => d2; set => d2 = value; }
    public float Lk { get => lk; set => lk = value; }

    /// <summary>
    /// Start distance, spacing and end distance, in that order; LayAlong reads them by index.
    /// ParentBar must be set.
    /// </summary>
    public float[] getdistances()
    {
        return new float[] { ParentBar.Distance, Lk, ParentBar.Distance };
    }
    #endregion

    internal float lk;

    /// <summary>
    /// The member the stirrup is laid in.
    /// </summary>
    public new IStirrupParent Parent { get => (IStirrupParent)base.Parent; set => base.Parent = value; }

    /// <summary>
    /// The stirrup, of the same kind and sizes, in parent at the same place.
    /// </summary>
    public override RebarBase CreateCopy(IRebarParent parent)
    {
        var copy = (StirrupBase)CloneFor(parent);
        // The copy gets its own FrameBarBase, so changing one stirrup's Distance leaves the source
        // unchanged.
        copy.ParentBar = new FrameBarBase(parent) { Distance = ParentBar.Distance };
        return copy;
    }

    /// <summary>
    /// The stirrups laid along a member length long at spacing Lk, the first and the last
    /// ParentBar.Distance from its ends (getdistances): floor((length - 2 distance) / Lk) + 1 of them.
    /// </summary>
    public StirrupBase[] LayAlong(double length)
    {
        float[] distances = getdistances();
        // The 1e-6 stops a length that is an exact multiple of Lk from flooring one short through
        // rounding. Example: length 100, Distance 5, Lk 10 gives (100 - 5 - 5) / 10 = 9, floor 9,
        // plus 1 = 10 stirrups at 5, 15, ..., 95. Lk must be positive. When length is well under
        // twice Distance, the count reaches zero or below.
        int count = (int)System.Math.Floor((length - distances[0] - distances[2]) / distances[1] + 1e-6) + 1;
        var stirrups = new StirrupBase[count];
        for (int i = 0; i < count; i++)
        {
            stirrups[i] = (StirrupBase)CreateCopy(Parent);
            // Each copy is placed i spacings after the first.
            stirrups[i].ParentBar.Distance = distances[0] + i * distances[1];
        }
        return stirrups;
    }

    public override Solid[] GetSolidModel(RebarSolidOption option)
    {
        // Floor-plan options return GetSolidModelForFloorPlan's array, a single entry left null;
        // all other options go to the base cut.
        if (option == RebarSolidOption.FloorForExcelCheck || option == RebarSolidOption.FloorForWeb || option == RebarSolidOption.FloorForFacadeSection || option == RebarSolidOption.FloorForFacadeSection)

            return GetSolidModelForFloorPlan();

        return base.GetSolidModel(option);
    }

    private Solid[] GetSolidModelForFloorPlan()
    {
        Solid[] solids = new Solid[1];
        return solids;

    }




}

/// <summary>
/// Circular stirrup of radius D, drawn as a closed polygon of circlestep segments.
/// </summary>
public class StirrupCircle : StirrupBase
{
    public bool isfred;


    public override Vector3d[][] GetRebarPoints()
    {
        Vector3d[][] ans = new Vector3d[1][];

        double boy = D;
        int ss = circlestep;
        // circlestep + 1 points: the last, at angle 2π, repeats the first so the loop closes.
        // Example: circlestep 4 gives points at 0, π/2, π, 3π/2 and 2π.
        ans[0] = new Vector3d[ss + 1];
        Vector3d axis1, axis2, axis3;
        double D1, D2;
        Vector3d pos = Vector3d.Zero;
        double reldistance = ParentBar.Distance;
        FrameInfo.CalculateAxis(Parent, reldistance, out axis1, out axis2, out axis3);


        Misc.CalculateStirrupAxesAndDistances(Parent.RCBeam, Parent.AlfaAngle, 0, 96 / (2 * 48d), 96 / 48d, 0, out axis1, out axis2, out axis3, out D1, out D2);
        lc = 96 / (2 * 48f);
        // The centre is offset D1 along axis1, lc along axis2 and, after the next line, 2 * lc
        // along axis3; lc evaluates to 96 / 96 = 1.
        Vector3d vec = axis1 * D1 + axis2 * lc + axis3 * lc;
        vec = vec + axis3 * lc;

        for (int i = 0; i <= ss; i++)
        {
            ans[0][i] = (axis2 * System.Math.Cos(((double)(i * 6.2831853071796) / ss)) * boy
                    + axis3 * System.Math.Sin(((double)(i * 6.2831853071796) / ss)) * boy) + vec + pos;
        }



        Vector3d[] curvepoints = ans[0];

        // The quads are returned, not the circle points.
        ans = CreateSegmentPoints(curvepoints);
        return ans;
    }







}

/// <summary>
/// Closed stirrup whose 12 points from calculaterebarpos are smoothed by a Bezier curve before
/// being turned into quads.
/// </summary>
public class StirrupPolygon : StirrupBase
{

    public override Vector3d[][] GetRebarPoints()
    {
        Vector2d[] curvepoints = calculaterebarpos(2.5d);

        Curve gcurve = Curve.createBezier(curvepoints, 2, false);


        Vector2d[] ak = new Vector2d[gcurve.GetPolygonalizedPoints2D().Length];

        // Copies the polygonalized curve into an array sized to the polygonalized point count.
        for (int i = 0; i < gcurve.GetPolygonalizedPoints2D().Length; i++)
        {

            ak[i] = gcurve.GetPolygonalizedPoints2D()[i];
        }


        // The polygonalized 2D points are lifted to 3D and turned into quads.
        Vector3d[][] toreturn = CreateSegmentPoints(ak.To3dArray3(d * 2));


        return toreturn;
    }

    /// <summary>
    /// Returns 12 points in the section plane. ans[0..3] lie on the x = -wtwo side, ans[4..7] run
    /// along the bottom edge, and ans[8..11] lie on the x = +wtwo side. Each group starts or ends
    /// at a point pulled ofset / 48 in from that side.
    /// </summary>
    private Vector2d[] calculaterebarpos(double ofset)
    {
        Vector2d hx = new Vector2d(96, Parent.AlfaAngle.T.Angle().RadToDeg()) / 48;
        Vector2d[] ans = new Vector2d[12];

        Vector2d vx = -Parent.AlfaAngle.T;
        Vector2d vy = Parent.AlfaAngle.N;




        double htwo = hx.Y / 2;
        double wtwo = hx.X / 2;

        double hd = System.Math.Acos(wtwo / (hx.Hypot() / 2));

        double hxtwo, hytwo;

        hxtwo = System.Math.Sin(hd) * hx.Y;


        hd = System.Math.Acos(htwo / (2.5 * DmBase.GetD(Number)).ToDouble() / 48);
        hytwo = System.Math.Sin(hd) * hx.Y;

        ans[0] = new Vector2d(-(wtwo - ofset / 48), htwo - hxtwo) + vx * vy * hytwo;
        ans[1] = new Vector2d(-wtwo, htwo - hxtwo);
        ans[2] = new Vector2d(-wtwo, -(htwo - hxtwo));
        ans[3] = new Vector2d(-(wtwo - ofset / 48), -(htwo - hxtwo)) + vx * vy * hytwo;

        hd = System.Math.Acos(wtwo / (hx.Hypot() / 2));
        hxtwo = System.Math.Sin(hd) * hx.X;

        hd = System.Math.Acos(htwo / (2.5 * DmBase.GetD(Number)).ToDouble() / 48);
        hytwo = System.Math.Sin(hd) * hx.X;

        ans[4] = new Vector2d((-wtwo + ofset / 48), -(htwo - hytwo)) + vx * vy * hxtwo;
        ans[5] = new Vector2d(-wtwo, -(htwo - hxtwo));
        ans[6] = new Vector2d(wtwo, -(htwo - hxtwo));
        ans[7] = new Vector2d((wtwo - ofset / 48), -(htwo - hytwo)) + vx * vy * hxtwo;
        ans[8] = new Vector2d(wtwo, -(htwo - hxtwo));
        ans[9] = new Vector2d(wtwo, htwo - hxtwo);
        ans[10] = new Vector2d((wtwo - ofset / 48), htwo - hytwo) + vx * vy * hxtwo;
        ans[11] = new Vector2d(wtwo, htwo - hxtwo);
        List<Vector2d> me1 = new List<Vector2d>(ans);
        return me1.ToArray();
    }


}

public partial class StirrupRectangle : StirrupBase
{
    /// <summary>
    /// Builds quads from the 3D points of calculaterebarpos, using the same 2.5 offset that
    /// StirrupPolygon passes.
    /// </summary>
    public override Vector3d[][] GetRebarPoints()
    {


        Vector3d[] curvepoints = calculaterebarpos(2.5d);
        return CreateSegmentPoints(curvepoints);
    }
}
