// Small stand-in for the DevExpress WPF editors (DevExpress.Xpf.Editors), written for this
// program: combo boxes on the WPF ComboBox, and an auto-suggest box that filters its items by
// the typed text with the caller's filter.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace DevExpress.Xpf.Editors
{
    public class ComboBoxEdit : ComboBox
    {
    }

    /// <summary>Settings that tell a bar edit item which editor to show.</summary>
    public abstract class BaseEditSettings : DependencyObject
    {
    }

    public class TrackBarEditSettings : BaseEditSettings
    {
    }

    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

    public class EditValueChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void AutoSuggestEditQuerySubmittedEventHandler(object sender, AutoSuggestEditQuerySubmittedEventArgs e);

    public class AutoSuggestEditQuerySubmittedEventArgs : RoutedEventArgs
    {
    }

    /// <summary>
    /// An editable combo box. Typing filters the items through AutoSuggestFilter (item, text);
    /// Enter raises QuerySubmitted; choosing an item sets EditValue, and every EditValue change
    /// raises EditValueChanged.
    /// </summary>
    public class AutoSuggestEdit : ComboBox
    {
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(AutoSuggestEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((AutoSuggestEdit)d).EditValueChanged?.Invoke(d, new EditValueChangedEventArgs())));

        public AutoSuggestEdit()
        {
            IsEditable = true;
            IsTextSearchEnabled = false;
            AddHandler(TextBoxBase.TextChangedEvent, new TextChangedEventHandler((s, e) => ApplyFilter()));
        }

        public event EditValueChangedEventHandler EditValueChanged;

        public event AutoSuggestEditQuerySubmittedEventHandler QuerySubmitted;

        public Func<object, string, bool> AutoSuggestFilter { get; set; }

        public object EditValue
        {
            get => GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }

        void ApplyFilter()
        {
            var filter = AutoSuggestFilter;
            string text = Text ?? "";
            Items.Filter = filter == null ? null : (Predicate<object>)(item => filter(item, text));
            if (IsKeyboardFocusWithin && SelectedItem == null)
                IsDropDownOpen = !Items.IsEmpty;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItem != null)
                EditValue = SelectedItem;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                var args = new AutoSuggestEditQuerySubmittedEventArgs();
                QuerySubmitted?.Invoke(this, args);
                e.Handled = args.Handled;
            }
            if (!e.Handled)
                base.OnKeyDown(e);
        }
    }
}
