/*
 * Binds the visibility check box and the section editor to a set of foundation shear frames, using
 * one property address per frame.
 */
using ZENTEZO.Base.Forms.MessageForms;
using ZENTEZO.Editor.Connections.General;
using ZENTEZO.Editor.General;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts.Others;
using ZENTEZO.Structures.Database.Sections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ZENTEZO.Editor.Connections.Parts
{
    /// <summary>
    /// Interaction logic for BaseShearFrameEditor.xaml
    /// </summary>
    public partial class BaseShearFrameEditor : System.Windows.Controls.UserControl
    {
        public BaseShearFrameEditor()
        {
            InitializeComponent();
        }

        #region Method
        /// <summary>
        /// Both arrays keep input order, so index i of each belongs to foundshearframes[i]. An
        /// empty input gives two empty arrays.
        /// </summary>
        public void SetData(FoundationShearFrame[] foundshearframes)
        {
            this.checkbox_visible.DataContext = foundshearframes.Select(param => param.IsVisibleFSFPropertyAdr).ToArray();

            this.editor_section.SetData(foundshearframes.Select(param => param.FoundationShearFrameSectionPropertyAdr).ToArray());
        }
        #endregion
    }
}
