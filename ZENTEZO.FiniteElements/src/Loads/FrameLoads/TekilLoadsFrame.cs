/*
 * Models a concentrated force or moment on a frame member, placed either as a fraction of the
 * length (Relatif) or as a true distance (Gerçek). First, SplitLoadToFrames re-expresses the
 * member-level load on each finite element it falls on, always as a fraction of that element. Then
 * GetLocalPiece turns that copy into a FrameLoadPiece in the element's local axes, resolving
 * global directions through SplitGlobalLoadToLocalLoad. CalculateLoadLocal hands the piece to
 * frame.AddFixedEndForces. CreateCopy and the split copies carry the load case, kind, direction,
 * add type and SplitResults, scaling only LoadValue.
 */
using ZENTEZO.FiniteElements.Loads.LoadCases;
using System;
using System.Linq;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Results;
using CoreApi.AutoSaving;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.FiniteElements.Groups;
using ZENTEZO.Graphics;

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
  /// <summary>
  /// İki node arası yük tipi
  /// </summary>
  public partial class TekilLoadsFrame : FrameLoad
  {
    /// <summary>
    /// Moment makes GetLocalPiece fill the moment slots 3 to 5 of the piece; any other kind fills
    /// the force slots 0 to 2.
    /// </summary>
    public LoadType LoadType { get; set; }

    /// <summary>
    /// Local1 to Local3 act directly on an element axis. GetLocalPiece finds the slot from the enum
    /// offset to Local1, so those three values must stay consecutive. Any other value is resolved
    /// from a global direction.
    /// </summary>
    public FramePointLoadDirection Direction { get; set; }

    /// <summary>
    /// Noktasal yükün büyüklüğü Newton veya NewtonMetre
    /// </summary>
    public double LoadValue { get; set; }

    /// <summary>
    /// Serialization constructor. Direk olarak kullanmaın Field leri bozuyor
    /// </summary>
    internal TekilLoadsFrame() { }


    /// <summary>
    /// Distance, distance type and value keep their defaults here. Callers set them afterwards, as
    /// SplitLoadToFrames and CreateCopy do with object initializers.
    /// </summary>
    public TekilLoadsFrame(LoadCaseStatic pattern, LoadType tip, FramePointLoadDirection direction, LoadAddType addtype) : base(pattern, addtype)
    {
        LoadType = tip;
        Direction = direction;
    }

    #region Poroperty

    /// <summary>
    /// With Relatif, LoadDistance is a fraction of the length (0 to 1); otherwise it is a length in
    /// model units.
    /// </summary>
    public LoadDistanceType DistType { get; set; }

    /// <summary>
    /// Stored as float, so element-relative positions computed in double are rounded to single
    /// precision on assignment.
    /// </summary>
    public float LoadDistance { get; set; }

    public float LoadDistanceRelative
    {
      get { return -1; }
    }

    #endregion

    #region Hesap Kütüphanesi

    internal override Vector CalculateLoadsOnPoint(FrameFE frame, double DistanceFromStartpoint)
    {
      return null;
    }

    internal override double[] GetCriticalRelativeDistance(double relativeadım)
    {
      return null;
    }

    private Vector CalculateLoadsOnPointAxis1(double DistanceFromStartpoint, double load)
    {
      return null;
    }

    private Vector CalculateLoadsOnPointAxis2(FrameFE frame, double DistanceFromStartpoint, double load)
    {
      return null;
    }

    private Vector CalculateLoadsOnPointAxis3(FrameFE frame, double DistanceFromStartpoint, double load)
    {
      return null;
    }

    /// <summary>
    /// Each output is the load times the dot product of one row of frame.LocalAxes() with the unit
    /// global direction. For example, 5 in Gravity on an element whose third row is (0,0,1) gives
    /// axis3value = 5 * -1 = -5.
    /// </summary>
    internal void SplitGlobalLoadToLocalLoad(FrameFE frame, double load, out double axis1value, out double axis2value, out double axis3value)
    {
        // The global direction (X, Y, Z; Gravity is -Z) seen in the element's local axes.
        var d = Direction == FramePointLoadDirection.X ? new Vector3d(1, 0, 0) : Direction == FramePointLoadDirection.Y ? new Vector3d(0, 1, 0) : Direction == FramePointLoadDirection.Z ? new Vector3d(0, 0, 1) : new Vector3d(0, 0, -1);
        var axes = frame.LocalAxes();
        axis1value = load * (axes[0, 0] * d.X + axes[0, 1] * d.Y + axes[0, 2] * d.Z);
        axis2value = load * (axes[1, 0] * d.X + axes[1, 1] * d.Y + axes[1, 2] * d.Z);
        axis3value = load * (axes[2, 0] * d.X + axes[2, 1] * d.Y + axes[2, 2] * d.Z);
    }

    #endregion

    #region Hesap Kütüphanesi

    /// <summary>
    /// framestartrel and frameendrel are this element's start and end as fractions of the member.
    /// For example, a Gerçek distance of 3 on a member of length 6 gives at = 0.5. An element
    /// spanning 0.25 to 0.75 then gets a relative position of (0.5 - 0.25) / 0.5 = 0.5.
    /// </summary>
    internal override void SplitLoadToFrames(FrameFE frameel, double mainframelength, double framestartrel, double frameendrel, double scale = 1)
    {
        // The load goes to the element it stands on (the later one at a shared node, the last one at
        // the member end), at its distance on the element relative to it.
        double at = DistType == LoadDistanceType.Relatif ? LoadDistance : LoadDistance / mainframelength;
        // A position below 0 or above 1 lies outside every element's span, so no element receives
        // the load.
        if (at < framestartrel || at > frameendrel || (at == frameendrel && frameendrel < 1)) return;
        // The copy is always Relatif, so GetLocalPiece later multiplies it by the element's own
        // length. The scale multiplies only the value.
        frameel.AddLoad(new TekilLoadsFrame(LoadPattern, LoadType, Direction, LoadAddType)
        {
            DistType = LoadDistanceType.Relatif,
            LoadDistance = (float)((at - framestartrel) / (frameendrel - framestartrel)),
            LoadValue = LoadValue * scale,
            SplitResults = SplitResults,
        });
    }

    /// <summary>
    /// Walks the group's frames and collects copies of the load for those it falls on into
    /// grupelemanlara_yayilmis_yuk. A load outside 0 to the group length, or a group of zero
    /// length, produces nothing.
    /// </summary>
    internal override void SplitLoadToFrames(FrameGroup framegrup)
    {
      // Elymanın dışındaysa işlem yapılamaz.
      if (this.DistType == LoadDistanceType.Relatif)
      {
        if (LoadDistance > framegrup.Length || LoadDistance < 0)
        {
          return;
        }
      }

      if (this.DistType == LoadDistanceType.Gerçek)
      {
        if (LoadDistance > framegrup.Length || LoadDistance < 0)
        {
          return;
        }
      }
      int counts = framegrup.Frames.Length;
      if (framegrup.Length == 0) return;
      var framewise = framegrup.Frames.Select(m => m.Length).ToArray();
      double length = counts == 0 ? 1 : framewise.Sum();
      double lengthc = 0;



      for (int j = 0; j < counts; j++)
      {
        FrameFE eleman = framegrup.Frames[j];
        if (eleman == null) continue;
        eleman.CalculateLocalAxis();

        // lengthstart and lengthend are the element's cumulative span as fractions of the summed
        // element lengths. With lengths 2 and 4, the first element covers 0 to 1/3 and the second
        // 1/3 to 1.
        double lengthstart = (lengthc) / length;
        double lengthend = (lengthc + (framewise[j])) / length;
        lengthc = lengthc + (framewise[j]);


        //yukun baslangıcı
        double eleman_get_sayi = length * LoadDistanceRelative;

        // LoadDistance multiplied by this element's share of the total length; for example, 6 on
        // an element of length 2 out of 6 gives 2.
        double distance = this.LoadDistance * (framewise[j] / length);

        if (this.DistType == LoadDistanceType.Relatif)
        {
          if (eleman_get_sayi >= lengthstart & eleman_get_sayi <= lengthend)
          {
            var newframeload = new TekilLoadsFrame(this.LoadPattern, this.LoadType, this.Direction, this.LoadAddType);

            //X orani 50 ise burada dogru konumu sadece burada kontrol ediyor 
            framegrup.FindElementAtRelativeDistance(LoadDistance, out double relativxpos);

            newframeload.LoadDistance = (float)relativxpos;
            newframeload.DistType = LoadDistanceType.Relatif;

            newframeload.LoadValue = this.LoadValue;
            newframeload.SplitResults = this.SplitResults;
            grupelemanlara_yayilmis_yuk.Add(newframeload);
          }
        }
        else if (this.DistType == LoadDistanceType.Gerçek)
        {
          // A Gerçek copy is kept when the scaled distance lies from 0 up to the element's length,
          // inclusive at both ends.
          if (distance <= eleman.Length & distance >= 0)
          {
            var newframeload = new TekilLoadsFrame(this.LoadPattern, this.LoadType, this.Direction, this.LoadAddType);
            newframeload.LoadDistance = (float)distance;
            newframeload.DistType = LoadDistanceType.Gerçek;
            newframeload.LoadValue = this.LoadValue;
            newframeload.SplitResults = this.SplitResults;
            grupelemanlara_yayilmis_yuk.Add(newframeload);
          }
        }

      }
    }

    /// <summary>
    /// The load at its place on the element, in local axes (a moment load as moments).
    /// </summary>
    internal override FrameLoadPiece GetLocalPiece(FrameFE frame)
    {
      // Position in length units: for example, Relatif 0.25 on an element of length 8 gives 2.
      double at = DistType == LoadDistanceType.Relatif ? LoadDistance * frame.Length : LoadDistance;
      // Equal Start and End with Point set mark a concentrated load rather than a distributed one.
      var piece = new FrameLoadPiece { Start = at, End = at, Point = true };
      // m is the first slot of the force (0) or moment (3) triple in Q1.
      int m = LoadType == LoadType.Moment ? 3 : 0;
      // For example, a moment in Local2 is written to Q1[3 + 1] = Q1[4].
      if (Direction == FramePointLoadDirection.Local1 || Direction == FramePointLoadDirection.Local2 || Direction == FramePointLoadDirection.Local3)
        piece.Q1[m + (int)Direction - (int)FramePointLoadDirection.Local1] = LoadValue;
      else
        SplitGlobalLoadToLocalLoad(frame, LoadValue, out piece.Q1[m], out piece.Q1[m + 1], out piece.Q1[m + 2]);
      return piece;
    }

    /// <summary>
    /// Adds, through AddFixedEndForces, the fixed-end forces of this load's local piece into res.
    /// </summary>
    internal override void CalculateLoadLocal(FrameFE frame, Vector res)
    {
        frame.AddFixedEndForces(GetLocalPiece(frame), res);
    }

    /// <summary>
    /// Koordinat eksenindeki değerleri hesaplıyor
    /// </summary>
    /// <param name="frame"></param>
    /// <param name="res"></param>
    /// <param name="loadvalue"></param>
    private void CalculateGlobalaxis(FrameFE frame, Vector res, double loadvalue)
    {
      // Adds the value times each of the three frame.GLk components to res, rather than
      // overwriting.
      res[0] += loadvalue * frame.GLk[0];
      res[1] += loadvalue * frame.GLk[1];
      res[2] += loadvalue * frame.GLk[2];
    }

    /// <summary>
    /// Local x axasındaki değeri buluyor
    /// </summary>
    /// <param name="frame"></param>
    /// <param name="loads"></param>
    /// <param name="loadvalue"></param>
    private void CalculateLocalAxis1(FrameFE frame, Vector loads, double loadvalue)
    {
      // These three helpers each add to one slot, 0, 1 or 2, using the matching frame.Localx,
      // Localy or Localz factor.
      loads[0] += loadvalue * frame.Localx;
    }

    private void CalculateLocalAxis2(FrameFE frame, Vector loads, double loadvalue)
    {
      loads[1] += loadvalue * frame.Localy;
    }

    private void CalculateLocalAxis3(FrameFE frame, Vector loads, double loadvalue)
    {
      loads[2] += loadvalue * frame.Localz;
    }

    #endregion

    #region Çubuk Analiz

    public static void CalculatePointForce(double I0, double A0, double I1, double A1, double n, double EE, double G, double P, double a, double L, double? R1, double? R2, double? R3, double? R4,
      out double Ta, out double Tb, out double Ma, out double Mb)
    {
      Ta = 0;
      Tb = 0;
      Ma = 0;
      Mb = 0;
    }

    public static void CalculatePointNormalForce(double A0, double A1, double EE, double N, double a, double L, double? R1, double? R2,
      out double Na, out double Nb)
    {
      Na = 0;
      Nb = 0;

    }

    public static void CalculateMomentForce(double I0, double A0, double I1, double A1, double n, double EE, double G, double M, double a, double L, double? R1, double? R2,
      double? R3, double? R4, out double Ta, out double Tb, out double Ma, out double Mb)
    {
      Ta = 0;
      Tb = 0;
      Ma = 0;
      Mb = 0;
    }

    public static void CalculateMomentBurulmaForce(double I0, double I1, double G, double M, double a, double L, double? R1, double? R2,
    out double Ma, out double Mb)
    {
      Ma = 0;
      Mb = 0;

    }

    public static void set_release(double I0, double I1, double EE, double? R1, double? R2, double? R3, double? R4,
     out double a1, out double a2, out double a3, out double a4)
    {
      a1 = 0;
      a2 = 0;
      a3 = 0;
      a4 = 0;

    }
    #endregion

    #region Override

    /// <summary>
    /// The position and its type are kept as they are; only the value is scaled. For example, scale
    /// 1.5 on 10 gives 15.
    /// </summary>
    public override Load CreateCopy(double scale)
    {
        return new TekilLoadsFrame(LoadPattern, LoadType, Direction, LoadAddType)
        {
            DistType = DistType,
            LoadDistance = LoadDistance,
            LoadValue = LoadValue * scale,
            SplitResults = SplitResults,
        };
    }

    public override string ToString()
    {
        // For example, "Moment Local2 10 (0.5 Relatif)"; the numbers are formatted with the
        // current culture.
        return LoadType + " " + Direction + " " + LoadValue + " (" + LoadDistance + " " + DistType + ")";
    }
    #endregion
  }
}
