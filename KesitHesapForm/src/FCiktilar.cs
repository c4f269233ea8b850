/*
 * A results window that lists the report types the current structure allows and the members whose
 * checks fail, and shows the chosen report in a document viewer. The constructor reads the allowed
 * types from RaporKont, adds each one as a ticked item in the same order as the reportTypes list,
 * and gathers failing bars and joints into the second tab. It then builds a first report at once.
 * Each later click on the create button rebuilds the report from the ticked items. The nested
 * P/Invoke and flag types hold declarations for setupapi, advapi32 and kernel32 and the report
 * section bits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using static BaseDefinitions.Raporlama;
using KesitHesap;
using static KesitHesap.RaporKont;
using nDocument;

#pragma warning disable
#pragma warning disable SYSLIB0011
namespace KesitHesapForm
{
   /// <summary>
   /// A form that shows the output information.
   /// </summary>
   public partial class FCiktilar : Form
   {
      #region Structs
      /// <summary>
      /// Holds result values of a combination.
      /// </summary>
      private class ResultValues
      {
         #region Variables
         internal double Moment;

         internal double Shear;

         internal double Normal;

         internal bool IsGoverning;
         #endregion
      }

      /// <summary>
      /// A combination with its primary and secondary effects.
      /// </summary>
      public struct datatut
      {
         public CombEk kombo;
         internal Tesir PrimaryEffect;
         internal Tesir SecondaryEffect;
      }

      /// <summary>
      /// Native device setup and registry functions.
      /// </summary>
      private class DeviceApi
      {
         #region Structs
         /// <summary>
         /// Sequential layout keeps the fields in declared order, so the struct matches the native
         /// setupapi layout it is passed to.
         /// </summary>
         [StructLayout(LayoutKind.Sequential)]
         private struct NameValuePair
         {
            public string Name;
            public string Value;
         }

         [StructLayout(LayoutKind.Sequential)]
         private struct DeviceInterfaceData
         {
            public int Size;
            public Guid InterfaceClassGuid;
            public int Flags;
            /// <summary>
            /// nuint is pointer sized, so this field is 4 bytes in a 32-bit process and 8 in a
            /// 64-bit one, as the native reserved field is.
            /// </summary>
            public nuint Reserved;
         }

         [StructLayout(LayoutKind.Sequential)]
         private struct DeviceInfoData
         {
            public int Size;
            public Guid ClassGuid;
            public int DevInst;
            public nuint Reserved;
         }

         /// <summary>
         /// CharSet.Auto lets the marshaller choose the character width, so the inline path buffer
         /// below matches the ANSI or wide setupapi entry point that gets bound.
         /// </summary>
         [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
         private struct DeviceInterfaceDetail
         {
            public uint Size;
            /// <summary>
            /// ByValTStr with SizeConst 256 marshals an inline fixed buffer of 256 characters
            /// including the terminator, so a path longer than 255 characters comes back cut short.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string DevicePath;
         }
         #endregion

         #region Methods
         [DllImport("setupapi.dll", EntryPoint = "SetupDiDestroyDeviceInfoList")]
         private static extern int SetupDiDestroyDeviceInfoList(nint deviceInfoSet);

         [DllImport("setupapi.dll", EntryPoint = "SetupDiEnumDeviceInterfaces", CharSet = CharSet.Auto, SetLastError = true)]
         private static extern bool SetupDiEnumDeviceInterfaces(nint deviceInfoSet, nint deviceInfoData, ref Guid interfaceClassGuid, uint memberIndex, ref DeviceInfoData deviceInterfaceData);

         [DllImport("setupapi.dll", EntryPoint = "SetupDiGetDeviceInterfaceDetail", CharSet = CharSet.Auto, SetLastError = true)]
         private static extern bool SetupDiGetDeviceInterfaceDetail(nint deviceInfoSet, ref DeviceInfoData deviceInterfaceData, ref DeviceInterfaceDetail deviceInterfaceDetail, uint detailSize, out uint requiredSize, ref DeviceInterfaceData deviceInfoData);

         [DllImport("setupapi.dll", EntryPoint = "SetupDiEnumDeviceInfo")]
         private static extern bool SetupDiEnumDeviceInfo(nint deviceInfoSet, int memberIndex, ref DeviceInterfaceData deviceInfoData);

         [DllImport("setupapi.dll", EntryPoint = "SetupDiGetDeviceRegistryProperty", CharSet = CharSet.Auto, SetLastError = true)]
         private static extern bool SetupDiGetDeviceRegistryProperty(nint deviceInfoSet, ref DeviceInterfaceData deviceInfoData, uint property, out uint propertyRegDataType, System.Text.StringBuilder propertyBuffer, uint propertyBufferSize, out uint requiredSize);

         [DllImport("setupapi.dll", EntryPoint = "SetupDiGetClassDevs", SetLastError = true)]
         private static extern nint SetupDiGetClassDevs(ref Guid classGuid, uint enumerator, nint parentWindow, uint flags);

         [DllImport("Setupapi", EntryPoint = "SetupDiOpenDevRegKey", CharSet = CharSet.Auto, SetLastError = true)]
         private static extern nint SetupDiOpenDevRegKey(nint deviceInfoSet, ref DeviceInterfaceData deviceInfoData, uint scope, uint hwProfile, uint keyType, uint samDesired);

         /// <summary>
         /// The W entry point is named outright and CharSet is Unicode, so the value is read as
         /// wide text into the StringBuilder whatever the platform default is.
         /// </summary>
         [DllImport("advapi32.dll", CharSet = CharSet.Unicode, EntryPoint = "RegQueryValueExW", SetLastError = true)]
         private static extern int RegQueryValueEx(nint key, string valueName, int reserved, out uint type, System.Text.StringBuilder data, ref uint dataSize);

         [DllImport("advapi32.dll", EntryPoint = "RegCloseKey", CharSet = CharSet.Ansi, SetLastError = true, ExactSpelling = true)]
         private static extern int RegCloseKey(nint key);

         [DllImport("kernel32.dll", EntryPoint = "GetLastError")]
         private static extern int GetLastError();
         #endregion
      }
      #endregion

      #region Classes
      /// <summary>
      /// A link command with its arguments.
      /// </summary>
      private class CommandRunner
      {
         #region Variables
         private List<string> arguments;

         private string command;
         #endregion
      }
      #endregion

      #region Enums
      /// <summary>
      /// Sections of the output report.
      /// </summary>
      [Flags]
      private enum ReportSection
      {
         #region Members
         /// <summary>
         /// Each member is its own power of two, so sections can be combined with |; for example
         /// DugumNokYerd | Cizgisel gives 5, and HasFlag can test each bit.
         /// </summary>
         DugumNokYerd = 1,

         DugumNokYerdKomb = 2,

         Cizgisel = 4,

         MesnetReaks = 8,

         CubukStatik = 16,

         CubukKomb = 32,

         ModYerd10 = 64,

         ModalBilgiler = 128,

         TesirDiagram = 256,

         GeotekRaporToplu = 512,

         KolonYanal = 1024
         #endregion
      }
      #endregion

      #region Variables
      private static string text1;

      private static string text2;

      private static string text3;

      private static string text4;

      private static string text5;

      private static string text6;

      private static string text7;

      private static string text8;

      private static string text9;

      /// <summary>
      /// The Test Menu.
      /// </summary>
      private static string testMenuText = "TEST MENÜSÜ";

      private string[] texts;

      private static string text10;

      private static string text11;

      private static string text12;

      private static string text13;

      private static string text14;

      private static string text15;

      private static string text16;

      private static string text17;

      private static string text18;

      private static string text19;

      private static string text20;

      private int step;

      private int groupCount;

      private bool autoHighlight;

      private bool[] baseCombinations;

      /// <summary>
      /// Report types.
      /// </summary>
      private List<RaporTip> reportTypes;

      /// <summary> 
      /// A version for the form.
      /// </summary>
      private Version version;

      /// <summary>
      /// True when at least one member or joint fails. The constructor sets it, and it picks which
      /// label text is shown.
      /// </summary>
      private bool warningState;

      /// <summary>
      /// List of insufficient elements.
      /// </summary>
      private List<GenelRapor.YapiYetersizlik.ElemanYetersizlik> insufficientElements;
      #endregion

      #region Components
      /// <summary>
      /// Components of the form.
      /// </summary>
      private IContainer components;

      /// <summary>
      /// The tab control of the form.
      /// </summary>
      private TabControl tabControl;

      private TabPage tabPage1;

      private TabPage tabPage2;

      private TabPage tabPage3;

      /// <summary>
      /// The document viewer.
      /// </summary>
      private DocView docView;

      private Button button1;

      private CheckedListBox checkedListBox1;

      private Panel panel1;

      private Panel panel2;

      private Button button2;

      private SplitContainer splitContainer;

      private Button button3;

      private CheckedListBox checkedListBox2;

      private Button button4;

      private CheckedListBox checkedListBox3;

      private Button button5;

      private CheckedListBox checkedListBox4;

      private ComboBox comboBox1;

      private Label label1;

      private Button button6;

      private TabPage tabPage4;

      private Label label2;

      private TextBox textBox1;

      private Label label3;

      private Label label4;

      private TabPage tabPage5;

      /// <summary>
      /// The WPF host of the form (an ElementHost), kept as object so that the form loads under
      /// Mono, which has no WPF.
      /// </summary>
      private object elementHost;

      private Label label5;

      private ComboBox comboBox2;
      #endregion

      #region Constructor
      /// <summary>
      /// The outputs of the current design: the reports it allows, ticked for the report, and
      /// the insufficient members.
      /// </summary>
      public FCiktilar()
      {
         // The version is read from the assembly that defines RaporKont, not from this form's
         // assembly.
         version = typeof(RaporKont).Assembly.GetName().Version;
         // Must run before the loops below, because they add items to checkedListBox1 and
         // checkedListBox2, which are created here.
         InitializeComponent();
         reportTypes = new List<RaporTip>();
         // IzinVerilenRapor returns a flag set of the report types allowed for the current
         // structure. Its second output is discarded.
         RaporTip izin = RaporKont.IzinVerilenRapor(DesignMap.desmap.Yapi, out _);
         // Enum.GetValues lists members in ascending value order. HasFlag is true only when all
         // bits of tip are set in izin, and None is skipped. If izin is None, the list stays
         // empty.
         foreach (RaporTip tip in Enum.GetValues(typeof(RaporTip)))
            if (tip != RaporTip.None && izin.HasFlag(tip))
            {
               // reportTypes and the list box items are filled in the same step, so item index i
               // always refers to reportTypes[i]. RaporOlustur relies on this.
               reportTypes.Add(tip);
               checkedListBox1.Items.Add(RaporKont.RaporStr(tip), true);
            }
         var yy = new GenelRapor.YapiYetersizlik();
         // Failing bars come first, then failing joints, in one list. For example, 3 bars and 2
         // joints give 5 entries, and the label reads "5 insufficient members".
         insufficientElements = yy.YetersizCubuklar(true).Cast<GenelRapor.YapiYetersizlik.ElemanYetersizlik>().Concat(yy.YetersizBirlesimler(false)).ToList();
         foreach (var y in insufficientElements) checkedListBox2.Items.Add(y.ToString());
         warningState = insufficientElements.Count > 0;
         // cl picks the Turkish or English text. When the list is empty, the count-free message is
         // shown instead.
         label1.Text = warningState ? string.Format(cl("{0} yetersiz eleman", "{0} insufficient members"), insufficientElements.Count) : cl("Yetersiz eleman yok", "No insufficient member");
         // Builds the first report right away with every allowed type ticked, so the viewer is not
         // empty when the form opens.
         RaporOlustur();
      }

      /// <summary>
      /// Builds the controls in code. The reports tab holds a split view with the type list and
      /// create button on the left and the viewer on the right. The second tab holds the
      /// failing-member list under a count label. The button's Click handler calls RaporOlustur
      /// again.
      /// </summary>
      private void InitializeComponent()
      {
         components = new Container();
         tabControl = new TabControl { Dock = DockStyle.Fill };
         tabPage1 = new TabPage(cl("Raporlar", "Reports"));
         tabPage2 = new TabPage(cl("Yetersiz elemanlar", "Insufficient members"));
         splitContainer = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 220 };
         checkedListBox1 = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
         button1 = new Button { Dock = DockStyle.Bottom, Text = cl("Rapor oluştur", "Create report") };
         button1.Click += (s, e) => RaporOlustur();
         docView = new DocView { Dock = DockStyle.Fill };
         splitContainer.Panel1.Controls.Add(checkedListBox1);
         splitContainer.Panel1.Controls.Add(button1);
         splitContainer.Panel2.Controls.Add(docView);
         tabPage1.Controls.Add(splitContainer);
         checkedListBox2 = new CheckedListBox { Dock = DockStyle.Fill };
         label1 = new Label { Dock = DockStyle.Top };
         tabPage2.Controls.Add(checkedListBox2);
         tabPage2.Controls.Add(label1);
         tabControl.TabPages.Add(tabPage1);
         tabControl.TabPages.Add(tabPage2);
         Controls.Add(tabControl);
         Text = cl("Çıktılar", "Outputs");
         Size = new System.Drawing.Size(1100, 900);
      }
      #endregion

      #region Report
      /// <summary>
      /// The text in the program's language.
      /// </summary>
      private static string cl(string tr, string en) => Genel.GnlSet.Quavivel == Genel.eQuavivel.TR ? tr : en;

      /// <summary>
      /// The report of the ticked types, written by RaporKont and shown in the viewer.
      /// </summary>
      public DocBase Rapor { get; private set; }

      /// <summary>
      /// Builds the report from the currently ticked types and replaces the document shown in the
      /// viewer.
      /// </summary>
      private void RaporOlustur()
      {
         // The ticked flags are OR'ed into this value. For example, ticking items 0 and 2 gives
         // reportTypes[0] | reportTypes[2]. With nothing ticked, it stays None.
         RaporTip secili = RaporTip.None;
         foreach (int i in checkedListBox1.CheckedIndices) secili |= reportTypes[i];
         // A new document is made on every call, so Rapor always holds only the latest report and
         // the previous one is dropped.
         Rapor = new DocBase();
         // RaporKont writes the selected sections into Rapor for the current structure. It gets an
         // empty name list, this form, and name options with ElmIsim set.
         RaporKont.CiktiOlus(Rapor, DesignMap.desmap.Yapi, secili, new List<string>(), true, true, false, null, this, null, new RaporKont.FrameRapor.Isim { ElmIsim = true });
         docView.RenderDocument(Rapor);
      }

      protected override void Dispose(bool disposing)
      {
         // Only the container from InitializeComponent is disposed here. Child controls are
         // disposed by the base Form through its Controls collection.
         if (disposing) components?.Dispose();
         base.Dispose(disposing);
      }
      #endregion
   }
}
#pragma warning restore
#pragma warning restore SYSLIB0011
