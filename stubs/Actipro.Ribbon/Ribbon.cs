// Small stand-in for the Actipro WPF ribbon, written for this program: a ribbon is a list of
// tabs, a tab a labelled row of groups, a group a labelled row of buttons, and a button raises
// Click (with ExecuteRoutedEventArgs) when pressed.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using ActiproSoftware.Windows.Controls.Ribbon.Controls;

[assembly: XmlnsDefinition("http://schemas.actiprosoftware.com/winfx/xaml/ribbon", "ActiproSoftware.Windows.Controls.Ribbon")]
[assembly: XmlnsDefinition("http://schemas.actiprosoftware.com/winfx/xaml/ribbon", "ActiproSoftware.Windows.Controls.Ribbon.Controls")]

namespace ActiproSoftware.Windows.Controls.Ribbon
{
    public class Ribbon : ItemsControl
    {
        public ItemCollection Tabs => Items;
    }
}

namespace ActiproSoftware.Windows.Controls.Ribbon.Controls
{
    public delegate void ExecuteRoutedEventHandler(object sender, ExecuteRoutedEventArgs e);

    public class ExecuteRoutedEventArgs : RoutedEventArgs
    {
        public ExecuteRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }

    /// <summary>A tab: its groups side by side under its label.</summary>
    public class Tab : HeaderedItemsControl
    {
        static Tab()
        {
            LabelledRow.Register(typeof(Tab), HeaderProperty);
        }

        public string Label
        {
            get => (string)Header;
            set => Header = value;
        }
    }

    /// <summary>A group: its buttons side by side under its label.</summary>
    public class Group : HeaderedItemsControl
    {
        static Group()
        {
            LabelledRow.Register(typeof(Group), HeaderProperty);
        }

        public string Label
        {
            get => (string)Header;
            set => Header = value;
        }
    }

    public class Button : ContentControl
    {
        public static readonly RoutedEvent ClickEvent =
            EventManager.RegisterRoutedEvent(nameof(Click), RoutingStrategy.Bubble,
                typeof(ExecuteRoutedEventHandler), typeof(Button));

        static Button()
        {
            var button = new FrameworkElementFactory(typeof(System.Windows.Controls.Button));
            button.SetValue(ContentProperty, new TemplateBindingExtension(ContentProperty));
            TemplateProperty.OverrideMetadata(typeof(Button),
                new FrameworkPropertyMetadata(new ControlTemplate(typeof(Button)) { VisualTree = button }));
            // The inner WPF button's click comes out as this button's Click.
            EventManager.RegisterClassHandler(typeof(Button), ButtonBase.ClickEvent, new RoutedEventHandler((s, e) =>
            {
                if (e.OriginalSource is System.Windows.Controls.Button)
                {
                    e.Handled = true;
                    var b = (Button)s;
                    b.RaiseEvent(new ExecuteRoutedEventArgs(ClickEvent, b));
                }
            }));
        }

        public string Label
        {
            get => (string)Content;
            set => Content = value;
        }

        public event ExecuteRoutedEventHandler Click
        {
            add => AddHandler(ClickEvent, value);
            remove => RemoveHandler(ClickEvent, value);
        }
    }

    static class LabelledRow
    {
        /// <summary>Gives the type a template showing its items in a row inside a box headed by its label.</summary>
        internal static void Register(System.Type type, DependencyProperty header)
        {
            var box = new FrameworkElementFactory(typeof(GroupBox));
            box.SetValue(HeaderedContentControl.HeaderProperty, new TemplateBindingExtension(header));
            box.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            Control.TemplateProperty.OverrideMetadata(type,
                new FrameworkPropertyMetadata(new ControlTemplate(type) { VisualTree = box }));

            var row = new FrameworkElementFactory(typeof(StackPanel));
            row.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsControl.ItemsPanelProperty.OverrideMetadata(type,
                new FrameworkPropertyMetadata(new ItemsPanelTemplate(row)));
        }
    }
}
