using SectionDesigner;
using ZentezoMath;
using ZENTEZO.Structures.FrameSections;
using DevExpress.Xpf.Editors.ExpressionEditor.Editor;
using ZENTEZO.Commands.InterAction;
using ZENTEZO.Commands.Usermakros;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZENTEZO.Editor.General.Sections
{
    /// <summary>
    /// Interaction logic for GroupSectionEditor.xaml
    /// </summary>
    public partial class GroupSectionEditor : UserControl
    {
        /// <summary>
        /// Only loads the XAML; no data or handlers are attached here.
        /// </summary>
        public GroupSectionEditor()
        {
            InitializeComponent();
        }
        
    }
}
