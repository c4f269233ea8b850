// Small stand-in for the DevExpress WPF bars (DevExpress.Xpf.Bars), written for this program:
// a tool bar whose items are plain WPF buttons, labels and editors.
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Bars
{
    public class ToolBarControl : ToolBar
    {
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
    }

    /// <summary>A tool bar button that raises ItemClick when clicked.</summary>
    public class BarButtonItem : Button
    {
        public event ItemClickEventHandler ItemClick;

        protected override void OnClick()
        {
            base.OnClick();
            ItemClick?.Invoke(this, new ItemClickEventArgs());
        }
    }

    public class BarStaticItem : Label
    {
    }

    /// <summary>
    /// A tool bar editor: a slider when its settings are track bar settings, else a text box,
    /// EditWidth wide.
    /// </summary>
    public class BarEditItem : ContentControl
    {
        public static readonly DependencyProperty EditWidthProperty =
            DependencyProperty.Register(nameof(EditWidth), typeof(double), typeof(BarEditItem),
                new FrameworkPropertyMetadata(double.NaN, (d, e) => ((BarEditItem)d).CreateEditor()));

        public static readonly DependencyProperty EditSettingsProperty =
            DependencyProperty.Register(nameof(EditSettings), typeof(BaseEditSettings), typeof(BarEditItem),
                new FrameworkPropertyMetadata(null, (d, e) => ((BarEditItem)d).CreateEditor()));

        public BarEditItem()
        {
            CreateEditor();
        }

        public double EditWidth
        {
            get => (double)GetValue(EditWidthProperty);
            set => SetValue(EditWidthProperty, value);
        }

        public BaseEditSettings EditSettings
        {
            get => (BaseEditSettings)GetValue(EditSettingsProperty);
            set => SetValue(EditSettingsProperty, value);
        }

        void CreateEditor()
        {
            FrameworkElement editor = EditSettings is TrackBarEditSettings ? new Slider() : (FrameworkElement)new TextBox();
            editor.Width = EditWidth;
            Content = editor;
        }
    }
}
