// Small stand-in for the DevExpress WPF accordion (DevExpress.Xpf.Accordion), written for this
// program: a scrolling list of items, each with a header button that shows or hides its content
// and child items.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace DevExpress.Xpf.Accordion
{
    public class AccordionControl : ItemsControl
    {
        /// <summary>
        /// Clicking an item never sets SelectedItem in this stub; it changes only when code or a
        /// binding sets it, whereas the DevExpress accordion selects the item the user clicks.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(AccordionControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        static AccordionControl()
        {
            var scroll = new FrameworkElementFactory(typeof(ScrollViewer));
            scroll.SetValue(ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            scroll.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            TemplateProperty.OverrideMetadata(typeof(AccordionControl),
                new FrameworkPropertyMetadata(new ControlTemplate(typeof(AccordionControl)) { VisualTree = scroll }));
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>The root items.</summary>
        public IEnumerable Children => Items;

        /// <summary>Index of the first expanded root item, -1 if none; setting it expands that item only.</summary>
        public int ExpandedIndex
        {
            get
            {
                for (int i = 0; i < Items.Count; i++)
                    if (Items[i] is AccordionItem item && item.IsExpanded)
                        return i;
                return -1;
            }
            set
            {
                for (int i = 0; i < Items.Count; i++)
                    if (Items[i] is AccordionItem item)
                        item.IsExpanded = i == value;
            }
        }

        public void ExpandAll() => ExpandAllItems();

        /// <summary>Expands every item at every level.</summary>
        public void ExpandAllItems()
        {
            foreach (object o in Items)
                (o as AccordionItem)?.ExpandAllItems();
        }

        /// <summary>Sets the header text of the root item at the given index.</summary>
        public void SetExpanderText(int index, string text)
        {
            if (index >= 0 && index < Items.Count && Items[index] is AccordionItem item)
                item.Header = text;
        }
    }

    public class AccordionItem : HeaderedItemsControl
    {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register(nameof(Content), typeof(object), typeof(AccordionItem));

        public static readonly DependencyProperty IsExpandedProperty =
            DependencyProperty.Register(nameof(IsExpanded), typeof(bool), typeof(AccordionItem),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty CollapseOnClickProperty =
            DependencyProperty.Register(nameof(CollapseOnClick), typeof(bool), typeof(AccordionItem),
                new FrameworkPropertyMetadata(true));

        static AccordionItem()
        {
            var dock = new FrameworkElementFactory(typeof(DockPanel));

            var header = new FrameworkElementFactory(typeof(Button), "PART_Header");
            header.SetValue(DockPanel.DockProperty, Dock.Top);
            header.SetValue(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Left);
            header.SetValue(ContentControl.ContentProperty, new TemplateBindingExtension(HeaderProperty));
            dock.AppendChild(header);

            var body = new FrameworkElementFactory(typeof(StackPanel));
            body.SetBinding(VisibilityProperty, new Binding(nameof(IsExpanded))
            {
                RelativeSource = RelativeSource.TemplatedParent,
                Converter = new BooleanToVisibilityConverter()
            });
            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(ContentProperty));
            body.AppendChild(content);
            body.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            dock.AppendChild(body);

            TemplateProperty.OverrideMetadata(typeof(AccordionItem),
                new FrameworkPropertyMetadata(new ControlTemplate(typeof(AccordionItem)) { VisualTree = dock }));
        }

        public object Content
        {
            get => GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        /// <summary>When false, a click on the header of an expanded item leaves it expanded.</summary>
        public bool CollapseOnClick
        {
            get => (bool)GetValue(CollapseOnClickProperty);
            set => SetValue(CollapseOnClickProperty, value);
        }

        /// <summary>Expands this item and every item below it.</summary>
        public void ExpandAllItems()
        {
            IsExpanded = true;
            foreach (object o in Items)
                (o as AccordionItem)?.ExpandAllItems();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (GetTemplateChild("PART_Header") is ButtonBase header)
                header.Click += (s, e) =>
                {
                    if (!IsExpanded || CollapseOnClick)
                        IsExpanded = !IsExpanded;
                };
        }
    }

    /// <summary>An accordion item that can be put in front of its siblings.</summary>
    public class AccordionControlElement : AccordionItem
    {
        public void BringToFront() => Panel.SetZIndex(this, int.MaxValue);
    }
}
