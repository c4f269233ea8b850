using System;
using System.Linq.Expressions;
using SectionDesigner;
using ZENTEZO.Structures.FrameSections;
using System.Windows.Controls;
using System.Windows;
using ZENTEZO.Structures.Usermakros;

namespace ZENTEZO.Editor.General.Sections.CompoundSections
{
    /// <summary>
    /// Interaction logic for CompoundSectionEditor.xaml
    /// </summary>
    public partial class CompoundSectionEditor : UserControl
    {
        public CompoundSectionEditor()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Holds the last SectionGroup recorded; null means none has been recorded yet.
        /// </summary>
        private object[] _oldvalues;

        MultiValueProperty property;

        public MultiValueProperty Property
        {
            get { return property; }
            set
            {
                property = value;
            }
        }

        /// <summary>
        /// property must be non-null. When a CompoundSection item exists, its group goes into the
        /// first child of panel_grouppart, which must be a ContentControl.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            property = sectionproperty;
            var item = property.Item<CompoundSection>();

            if (item != null)
            {

                item.Value.PropertyChanged += Value_PropertyChanged;
                ((ContentControl)panel_grouppart.Children[0]).Content = item.Value.SectionGroup;
            }


        }

        private bool CanUpdateGroup(object[] o, Type s)
        {
            if (_oldvalues == null) return true;

            var crossos = _oldvalues.SharesAtLeastOneItemWith(d => d);


            return crossos;
        }

        /// <summary>
        /// With no compound sections, the panel is cleared but the group is still recorded. When
        /// the check on a recorded group returns true, the panel is left as it is.
        /// </summary>
        private void Value_PropertyChanged(PropertyCahngedInfo o)
        {
            var item = property.Item<CompoundSection>();

            if (item.Value.CompoundSections.Values.Count == 0)
            {

                ((ContentControl)panel_grouppart.Children[0]).Content =null;
                _oldvalues = item.Value.SectionGroup;
                return;

            }


            if (_oldvalues != null)
                if (_oldvalues.SharesAtLeastOneItemWith(d => d) == true)
                {
                    return;
                }

            // Recorded before display, so the next change is checked against this group.
            _oldvalues = item.Value.SectionGroup;
            ((ContentControl)panel_grouppart.Children[0]).Content = item.Value.SectionGroup;





        }
    }
}
