/*
 * Gives the results window a fixed set of caption strings through read-only properties of a nested
 * class. Each getter keeps no state and returns the same literal on every call, so captions can be
 * read in any order and any number of times.
 */
using Genel.Arayuz;
using System.Windows.Forms;

namespace KesitHesapForm
{
  /// <summary>
  /// Results window; its captions come from the nested Quavivel class so they share the QuavivelGenel
  /// language base.
  /// </summary>
  public partial class FCiktilar : Form
  {
    #region Properties

    /// <summary>
    /// Every caption property returns a fixed string; nothing here switches language, so any
    /// localization rests on QuavivelGenel or on callers.
    /// </summary>
    class Quavivel : QuavivelGenel
    {
      internal string StandartIskele
      {
        get { return "Standart Iskele"; }
      }

      internal string BasBirDN
      {
        get { return "P168.3"; }
      }

      internal string EksSerbMaf
      {
        // EksSerbMaf and EksSerbMes return identical text but are separate literals, so editing
        // one leaves the other unchanged.
        get { return "A (mm)"; }
      }
      internal string EksSerbMes
      {
        get { return "A (mm)"; }
      }
      internal string DonSerbMaf
      {
        // DonSerbMaf and DonSerbMes pair up the same way as the A (mm) captions and must be edited
        // together to stay identical.
        get { return "Cap (mm)"; }
      }
      internal string DonSerbMes
      {
        get { return "Cap (mm)"; }
      }
      internal string DugNokKut
      {
        get { return "Profil (mm)"; }
      }

      internal string LCaseApplied
      {
        get { return "k"; }
      }
      internal string cranecatalogloads
      {
        // The returned value equals the property name, in the same spelling and lower case.
        get { return "cranecatalogloads"; }
      }
      internal string WheelLoc
      {
        get { return "Wheel locations"; }
      }
      internal string WheelLoad
      {
        get { return "Wheel Load (kN)"; }
      }
      internal string AccelLoad
      {
        get { return "Accelerations (m/s2)"; }
      }
      internal string CrnAciklama1
      {
        // Ends with a carriage return and line feed, so any text concatenated after this caption
        // begins on a new line.
        get { return "*Not (Vinc Özel: Angajmansız vinçte aks üzeri için dinamik katsayı 1.25 olduğundan \r\n"; }
      }
      internal string CraneData
      {
        get { return "Crane date"; }
      }
      internal string MsRtDem
      {
        // Ends in an equals sign and a space so a value can be appended directly; appending 1.25
        // gives MassRatio(Aks/Stop) Demand= 1.25.
        get { return "MassRatio(Aks/Stop) Demand= "; }
      }
      internal string ExternalCase
      {
        get { return "External load cases"; }
      }
      internal string ComprsIter
      {
        get { return "The number of compression cycles completed"; }
      }
      internal string WghtFac
      {
        get { return "Load combination weighting factor"; }
      }
      internal string SnowLoad
      {
        get { return "Snow load"; }
      }
      internal string WindAlt
      {
        get { return "Wind altitude"; }
      }
      internal string WindPres
      {
        get { return "Basic wind pressure"; }
      }
      internal string LoadParm
      {
        get { return "Load parameters"; }
      }

      internal string Hng
      {
        get { return "Huge"; }
      }
      internal string Socket
      {
        get { return "Socket"; }
      }
      internal string FIX
      {
        get { return "FIX"; }
      }
      internal string DsgnNo
      {
        get { return "MCValue"; }
      }
      internal string scaffold
      {
        get { return "scaffold"; }
      }
      internal string Metin(string metin)
      {
        // Returns its argument unchanged, with no lookup or translation, and a null argument comes
        // back as null.
        return metin; 
      }
      /// <summary>
      /// The owning form is handed to QuavivelGenel; this constructor adds nothing else.
      /// </summary>
      internal Quavivel(FCiktilar form) : base(form)
      {

      }
    }

    #endregion

  }
}
