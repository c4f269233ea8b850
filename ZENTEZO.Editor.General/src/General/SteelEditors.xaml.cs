/*
 * Code-behind for three WPF user controls that edit frame settings for a selection of frames or
 * end releases. Each control takes its selection as an array in a dependency property. The local
 * offset and end release editors react to each new array through a property-changed callback. That
 * callback builds one MultiValueProperty per edited member from the member's name and the whole
 * array, then hands it to a control as its DataContext. Null or empty arrays leave earlier
 * bindings in place.
 */
using Frame = ZENTEZO.Structures.StructureElements.Frames.Frame;
using CoreApi;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Microsoft.VisualBasic;
using ZENTEZO.FiniteElements;
using ZENTEZO.Structures;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Usermakros;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

#pragma warning disable CS8625 // Cannot convert null literal to non-nullable reference type.
#pragma warning disable CS8603 // Possible null reference return.
#pragma warning disable CS8602 // Dereference of a possibly null reference.
namespace ZENTEZO.Editor.General
{
    public partial class FrameGlobalOfsetEditor : UserControl
    {
        public FrameGlobalOfsetEditor()
        {
            InitializeComponent();
        }

        public Frame[] FramesValue
        {
            get { return (Frame[])GetValue(MyPropertyProperty); }
            set { SetValue(MyPropertyProperty, value); }
        }

        /// <summary>
        /// Registered with no metadata, so FramesValue defaults to null and setting it runs no
        /// code-behind in this control.
        /// </summary>
        public static readonly DependencyProperty MyPropertyProperty = DependencyProperty.Register(
             "FramesValue",
             typeof(Frame[]),
             typeof(FrameGlobalOfsetEditor)
         );
    }

    public partial class FrameEndLocalOfsetEditor : UserControl
    {
        public FrameEndLocalOfsetEditor()
        {
            InitializeComponent();
        }

        public Frame[] FramesValue
        {
            get { return (Frame[])GetValue(MyPropertyProperty); }
            set { SetValue(MyPropertyProperty, value); }
        }

        /// <summary>
        /// The callback passes each new FramesValue to SetData. WPF does not call it for the null
        /// default, so the boxes get no DataContext until frames are first assigned.
        /// </summary>
        public static readonly DependencyProperty MyPropertyProperty = DependencyProperty.Register(
             "FramesValue",
             typeof(Frame[]),
             typeof(FrameEndLocalOfsetEditor),
             new PropertyMetadata(null, (d, e) => ((FrameEndLocalOfsetEditor)d).SetData((Frame[])e.NewValue))
         );

        /// <summary>
        /// The boxes edit how far every frame is cut back at its start and end.
        /// </summary>
        void SetData(Frame[] frames)
        {
            // An early return on null or empty input means the boxes keep whatever DataContext an
            // earlier non-empty selection gave them.
            if (frames == null || frames.Length == 0) return;
            // nameof ties the string to the Frame member, so a rename stays in step. Each box gets
            // its own MultiValueProperty over the same frames array.
            textbox_start.DataContext = new MultiValueProperty(nameof(Frame.StartPointCut), frames);
            textbox_end.DataContext = new MultiValueProperty(nameof(Frame.EndPointCut), frames);
        }
    }

    public partial class FrameEndreleaseEditor : UserControl
    {
        public FrameEndreleaseEditor()
        {
            InitializeComponent();
        }

        FrameEndRelease[] endreleases;

        /// <summary>
        /// Assigning this runs SetData through the callback registered on FrameEndreleaseProperty.
        /// </summary>
        public FrameEndRelease[] EndReleases
        {
            get { return (FrameEndRelease[])GetValue(FrameEndreleaseProperty); }
            set { SetValue(FrameEndreleaseProperty, value); }
        }

        /// <summary>
        /// One property per direction, whether each end release frees it, shown in the six boxes.
        /// </summary>
        void SetData(FrameEndRelease[] releases)
        {
            // With null or empty input, D1 to R3 and the checkboxes keep their earlier values.
            if (releases == null || releases.Length == 0) return;
            // Each MultiValueProperty is stored in its dependency property first. The checkbox
            // assignments below read it back, so a binding to D1 and checkBox1 share one instance.
            D1 = new MultiValueProperty(nameof(FrameEndRelease.IsSetD1), releases);
            D2 = new MultiValueProperty(nameof(FrameEndRelease.IsSetD2), releases);
            D3 = new MultiValueProperty(nameof(FrameEndRelease.IsSetD3), releases);
            R1 = new MultiValueProperty(nameof(FrameEndRelease.IsSetR1), releases);
            R2 = new MultiValueProperty(nameof(FrameEndRelease.IsSetR2), releases);
            R3 = new MultiValueProperty(nameof(FrameEndRelease.IsSetR3), releases);
            // The order fixes the pairing: boxes 1 to 3 take D1 to D3 and boxes 4 to 6 take R1 to
            // R3. Reordering these lines would attach a box to a different direction.
            checkBox1.DataContext = D1;
            checkBox2.DataContext = D2;
            checkBox3.DataContext = D3;
            checkBox4.DataContext = R1;
            checkBox5.DataContext = R2;
            checkBox6.DataContext = R3;
        }

        EndreleaseRatio[] endreleasescustom;
        /// <summary>
        /// Its property registers no callback, so assigning this builds no MultiValueProperty and
        /// changes no checkbox.
        /// </summary>
        public EndreleaseRatio[] EndReleasesCustom
        {
            get { return (EndreleaseRatio[])GetValue(FrameEndreleaseCustomProperty); }
            set { SetValue(FrameEndreleaseCustomProperty, value); }
        }
        public MultiValueProperty D1
        {
            get { return (MultiValueProperty)GetValue(D1Property); }
            set { SetValue(D1Property, value); }
        }

        public MultiValueProperty D2
        {
            get { return (MultiValueProperty)GetValue(D2Property); }
            set { SetValue(D2Property, value); }
        }

        /// <summary>
        /// D1 is null until the editor is given a property. The same holds for D2, D3 and R1 to
        /// R3.
        /// </summary>
        public static readonly DependencyProperty D1Property =
            DependencyProperty.Register("D1", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(null));


        public static readonly DependencyProperty D2Property =
         DependencyProperty.Register("D2", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(null));

        public MultiValueProperty D3
        {
            get { return (MultiValueProperty)GetValue(D3Property); }
            set { SetValue(D3Property, value); }
        }

        public static readonly DependencyProperty D3Property =
            DependencyProperty.Register("D3", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(null));
        /// <summary>
        /// R1 is backed by MyProperty, which is registered under the name R1.
        /// </summary>
        public MultiValueProperty R1
        {
            get { return (MultiValueProperty)GetValue(MyProperty); }
            set { SetValue(MyProperty, value); }
        }

        public MultiValueProperty R2
        {
            get { return (MultiValueProperty)GetValue(R2Property); }
            set { SetValue(R2Property, value); }
        }

        /// <summary>
        /// The registered name R1 is what bindings use, whatever the field is called.
        /// </summary>
        public static readonly DependencyProperty MyProperty =
            DependencyProperty.Register("R1", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(null));


        public static readonly DependencyProperty R2Property =
          DependencyProperty.Register("R2", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(null));

        public MultiValueProperty R3
        {
            get { return (MultiValueProperty)GetValue(R3Property); }
            set { SetValue(R3Property, value); }
        }

        public static readonly DependencyProperty R3Property =
            DependencyProperty.Register("R3", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(null));

        #region Depepdency Properties
        /// <summary>
        /// The default is one empty array shared by every editor. WPF does not fire the callback
        /// for it, but each later assignment does, and SetData then skips null or empty arrays.
        /// </summary>
        public static readonly DependencyProperty FrameEndreleaseProperty =
            DependencyProperty.Register(nameof(EndReleases),
                typeof(FrameEndRelease[]),
                typeof(FrameEndreleaseEditor),
                new PropertyMetadata(new FrameEndRelease[0], (d, e) => ((FrameEndreleaseEditor)d).SetData((FrameEndRelease[])e.NewValue)));

        /// <summary>
        /// The default is a shared empty array, and no change callback is registered, unlike
        /// EndReleases.
        /// </summary>
        public static readonly DependencyProperty FrameEndreleaseCustomProperty =
         DependencyProperty.Register(nameof(EndReleasesCustom),
             typeof(EndreleaseRatio[]),
             typeof(FrameEndreleaseEditor),
             new PropertyMetadata(new EndreleaseRatio[0]));
        #endregion
    }
}
