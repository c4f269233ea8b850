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

        /// <summary>
        /// Returns null until a caller sets it, because the registration below gives no default
        /// value.
        /// </summary>
        public Frame[] FramesValue
        {
            get { return (Frame[])GetValue(MyPropertyProperty); }
            set { SetValue(MyPropertyProperty, value); }
        }

        /// <summary>
        /// Registered as "FramesValue" with this class as owner. The same name on
        /// FrameEndLocalOfsetEditor does not clash because its owner type differs, but registering
        /// it twice for one owner throws.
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

        /// <summary>
        /// Same contract as FrameGlobalOfsetEditor.FramesValue: null until set.
        /// </summary>
        public Frame[] FramesValue
        {
            get { return (Frame[])GetValue(MyPropertyProperty); }
            set { SetValue(MyPropertyProperty, value); }
        }

        public static readonly DependencyProperty MyPropertyProperty = DependencyProperty.Register(
             "FramesValue",
             typeof(Frame[]),
             typeof(FrameEndLocalOfsetEditor)
         );
    }

    public partial class FrameEndreleaseEditor : UserControl
    {
        public FrameEndreleaseEditor()
        {
            InitializeComponent();
        }

        FrameEndRelease[] endreleases;

        /// <summary>
        /// Reads give an empty array rather than null unless null is set explicitly.
        /// </summary>
        public FrameEndRelease[] EndReleases
        {
            get { return (FrameEndRelease[])GetValue(FrameEndreleaseProperty); }
            set { SetValue(FrameEndreleaseProperty, value); }
        }

        EndreleaseRatio[] endreleasescustom;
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
        /// This default MultiValueProperty is created once and returned by every editor that has
        /// not set D1, so changes made to that default object show in all of them. The same holds
        /// for D2, D3 and R1 to R3.
        /// </summary>
        public static readonly DependencyProperty D1Property =
            DependencyProperty.Register("D1", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(new MultiValueProperty()));


        public static readonly DependencyProperty D2Property =
         DependencyProperty.Register("D2", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(new MultiValueProperty()));

        public MultiValueProperty D3
        {
            get { return (MultiValueProperty)GetValue(D3Property); }
            set { SetValue(D3Property, value); }
        }

        public static readonly DependencyProperty D3Property =
            DependencyProperty.Register("D3", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(new MultiValueProperty()));
        /// <summary>
        /// Backed by the field MyProperty, which is registered under the name "R1". Bindings and
        /// styles must use R1.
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

        public static readonly DependencyProperty MyProperty =
            DependencyProperty.Register("R1", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(new MultiValueProperty()));


        public static readonly DependencyProperty R2Property =
          DependencyProperty.Register("R2", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(new MultiValueProperty()));

        public MultiValueProperty R3
        {
            get { return (MultiValueProperty)GetValue(R3Property); }
            set { SetValue(R3Property, value); }
        }

        public static readonly DependencyProperty R3Property =
            DependencyProperty.Register("R3", typeof(MultiValueProperty), typeof(FrameEndreleaseEditor), new PropertyMetadata(new MultiValueProperty()));

        #region Depepdency Properties
        /// <summary>
        /// The empty-array default is one instance shared by all editors. nameof keeps the
        /// registered name in step with EndReleases if it is renamed.
        /// </summary>
        public static readonly DependencyProperty FrameEndreleaseProperty =
            DependencyProperty.Register(nameof(EndReleases),
                typeof(FrameEndRelease[]),
                typeof(FrameEndreleaseEditor),
                new PropertyMetadata(new FrameEndRelease[0]));

        public static readonly DependencyProperty FrameEndreleaseCustomProperty =
         DependencyProperty.Register(nameof(EndReleasesCustom),
             typeof(EndreleaseRatio[]),
             typeof(FrameEndreleaseEditor),
             new PropertyMetadata(new EndreleaseRatio[0]));
        #endregion
    }
}
