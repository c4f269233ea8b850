using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads.LoadCases.Modals;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Results;
using CoreApi;
using ZENTEZO.FiniteElements.Loads.LoadCases.StagedConstructions;
using ZENTEZO.FiniteElements.Groups;

namespace ZENTEZO.FiniteElements.Loads.FrameLoads
{
  /// <summary>
  /// Kesite Sıcaklık etkisi yükleme
  /// </summary>
  public partial class TemperatureLoad : FrameLoad
  {
    /// <summary>
    /// Serialization constructor. Direk olarak kullanmaın sadece
    /// </summary>
    internal TemperatureLoad() { }

    /// <summary>
    /// The load belongs to the given pattern, and type sets how it is added to others.
    /// </summary>
    public TemperatureLoad(LoadCaseStatic pattern, LoadAddType type)
      : base(pattern, type)
    {
    }

    #region Hesap kütüphanesi

    /// <summary>
    /// Each element of the member takes the whole change (a temperature, which the model's force
    /// scale leaves as it is).
    /// </summary>
    internal override void SplitLoadToFrames(FrameFE frameel, double mainframelength, double framestartrel, double frameendrel, double scale)
    {
      frameel.AddLoad(new TemperatureLoad(LoadPattern, LoadAddType) { DeltaTemperature = DeltaTemperature });
    }

    internal override void SplitLoadToFrames(FrameGroup framegrup)
    {
      foreach (var frame in framegrup.Frames)
        SplitLoadToFrames(frame, framegrup.Length, 0, 1, 1);
    }

    /// <summary>
    /// A temperature load of the same case and kind, its change times the scale.
    /// </summary>
    public override Load CreateCopy(double scale)
    {
      return new TemperatureLoad(LoadPattern, LoadAddType) { DeltaTemperature = (float)(DeltaTemperature * scale) };
    }

    #endregion


    #region Hesap Kütüphanesi

    internal override void CalculateLoadLocal(FrameFE frame, Vector res)
    {
      // A uniform change ΔT held at both ends: N = E A α ΔT pressing on the element's ends.
      double n = frame.Malzeme.E * frame.Section.A * frame.Malzeme.IsıKatsayı * DeltaTemperature;
      res[0] += n;
      res[6] -= n;
    }

    internal override Vector CalculateLoadsOnPoint(FrameFE frame, double RelativeDistanceFromStartpoint)
    {
      // Returns null, so point results for a temperature load are not available.
      return null;
    }

    internal override double[] GetCriticalRelativeDistance(double relativeadım)
    {
      return null;
    }
    #endregion

  }
}
