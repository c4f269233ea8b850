using System;
using System.Linq;
using System.Linq.Expressions;
using SectionDesigner;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.FrameSections.GroupSections;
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
        /// property must be non-null. The objects' compound section goes into the first child of
        /// panel_grouppart, which must be a ContentControl, and follows their changes.
        /// </summary>
        public void SetData(MultiValueProperty sectionproperty)
        {
            property = sectionproperty;
            _oldvalues = null;
            property.ValueChanged += Value_PropertyChanged;
            Value_PropertyChanged(null);
        }

        private bool CanUpdateGroup(object[] o, Type s)
        {
            if (_oldvalues == null) return true;

            var crossos = _oldvalues.Intersect(o).Any();


            return !crossos;
        }

        /// <summary>
        /// With no compound parts, the panel is cleared but the sections are still recorded. When
        /// the recorded sections share one with the current ones, the panel is left as it is.
        /// </summary>
        private void Value_PropertyChanged(PropertyCahngedInfo o)
        {
            var item = property.GetValue<SectionDesigner.GroupSections.SteelGroupSection>();
            var values = property.Values;

            if (item == null || item.Parts.Length == 0)
            {

                ((ContentControl)panel_grouppart.Children[0]).Content =null;
                _oldvalues = values;
                return;

            }


            if (!CanUpdateGroup(values, null))
            {
                return;
            }

            // Recorded before display, so the next change is checked against these sections.
            _oldvalues = values;
            ((ContentControl)panel_grouppart.Children[0]).Content = CompoundView(item);
        }

        /// <summary>
        /// The view of the sections' compound type, given the sections; none for a type that has
        /// no view of its own.
        /// </summary>
        private UserControl CompoundView(SectionDesigner.GroupSections.SteelGroupSection item)
        {
            switch (item)
            {
                case SteelGroupSectionFourAngels _:
                    var fourangle = new FourAngleCompoundEditor();
                    fourangle.SetData(property);
                    return fourangle;
                case SteelGroupSectionFourAngelsTers _:
                    var fouranglereversed = new DoubleAngleTersCompoundEditor();
                    fouranglereversed.SetData(property);
                    return fouranglereversed;
                case SteelGroupSectionDoubleAngels _:
                    var doubleangle = new DoubleAngleCompoundEditor();
                    doubleangle.SetData(property);
                    return doubleangle;
                case SteelGroupSectionDoubleChannelTube _:
                    var channeltube = new DoubleChannelTubeCompoundEditor();
                    channeltube.SetData(property);
                    return channeltube;
                case SteelGroupSectionDoubleChannel _:
                    var doublechannel = new DoubleChannelCompoundEditor();
                    doublechannel.SetData(property);
                    return doublechannel;
                case GeneralDoubleSection _:
                    var doublesection = new GeneralDoubleSectionEditor();
                    doublesection.SetData(property);
                    return doublesection;
                case SteelGroupSectionDoubleAngelsRectangle _:
                    var anglestube = new DoubleAngleRectangleCompoundEditor();
                    anglestube.SetData(property);
                    return anglestube;
                default:
                    return null;
            }
        }
    }
}
