/*
 * Edits how one end of a set of frame groups is extended, with a combo box for the extend option
 * and a text box for the extend length. The isstart flag chooses between the Start and End
 * property names used to build the two MultiValueProperty objects. Data arrives through SetData or
 * through the FrameGroups setter, and both fill the combo and rebind the text box. When the setter
 * is used, IsStart must be set first.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZENTEZO.Structures.StructureGroups.BeamGroup;
using ZENTEZO.Structures.Usermakros;
using ZENTEZO.Graphics;
using SectionDesigner;

namespace ZENTEZO.Editor.StructureElements.BeamGroups
{
    /// <summary>
    /// Interaction logic for BeamEndExtendOptionEditor.xaml
    /// </summary>
    public partial class BeamEndExtendOptionEditor : UserControl
    {
        public BeamEndExtendOptionEditor()
        {
            InitializeComponent();
        }

        bool isstart;
        FrameGroupBase[] framegroups;
        /// <summary>
        /// Sets the combo from the first group only, so at least one group is expected. The
        /// option's integer value is used as the combo index, so option 2 selects the third item.
        /// </summary>
        public void SetData(FrameGroupBase[] framegroups, bool isstart)
        {
            this.framegroups = framegroups;
            this.isstart = isstart;
    
            var op = (int)(isstart ? framegroups[0].StartExtendOption : framegroups[0].EndExtendOption);

            combo.SelectedIndex = op;
            this.EndOfset = new MultiValueProperty(isstart ? nameof(FrameGroupBase.StartExtendOption) : nameof(FrameGroupBase.EndExtendOption), framegroups);
            this.Option = new MultiValueProperty(isstart ? nameof(FrameGroupBase.StartExtend) : nameof(FrameGroupBase.EndExtend), framegroups);
            textbox_length.DataContext = this.Option;

        }

        public MultiValueProperty Option { get; set; }

        /// <summary>
        /// The option chosen in the combo is written to every group.
        /// </summary>
        private void combo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 while nothing is selected, and EndOfset stays null until data
            // has been set. In either case nothing is written.
            if (EndOfset != null && combo.SelectedIndex >= 0)
                EndOfset.Value = (BeamGroupExtendOption)combo.SelectedIndex;
        }
        public MultiValueProperty EndOfset { get; set; }
        public bool IsStart {
            get { return isstart; }
            set {
                
                isstart = value;
                }
        }

        public FrameGroupBase[] FrameGroups {
            get 
            {
                return framegroups;
            }
            set {
                framegroups = value;
                // Unlike SetData, this shows the largest option value across all groups; for
                // example, options 0, 2 and 1 give index 2.
                var op = framegroups.Max(t => (int)(isstart ? t.StartExtendOption : t.EndExtendOption));
                this.combo.SelectedIndex = op;
                this.EndOfset = new MultiValueProperty(isstart ? nameof(FrameGroupBase.StartExtendOption) : nameof(FrameGroupBase.EndExtendOption), framegroups);
                this.Option = new MultiValueProperty(isstart ? nameof(FrameGroupBase.StartExtend) : nameof(FrameGroupBase.EndExtend), framegroups);
            textbox_length.DataContext = this.Option;
            }
           
        }
    }
    public class BeamAlingOptionTemplateSelector:DataTemplateSelector
    {
        /// <summary>
        /// For any item, returns the resource named Text, looked up from the container. Falls back
        /// to the base selection only when the container is not a FrameworkElement.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {

            FrameworkElement element = container as FrameworkElement;
            if (element != null)
            {
                DataTemplate dt = element.FindResource("Text") as DataTemplate;
                return dt;
            }

            return base.SelectTemplate(item, container);
        }
    }
    
}
