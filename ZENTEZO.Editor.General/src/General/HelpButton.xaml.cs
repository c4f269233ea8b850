/*
 * A user control that builds its XAML content on construction. It keeps a Link string, stored and
 * returned as given, which is null by default.
 */
using System;

namespace ZENTEZO.Editor.General
{
    public partial class HelpButton : System.Windows.Controls.UserControl
    {
        private String eg;

        public HelpButton()
        {
            InitializeComponent();
        }
         
        public String Link
        {
             
            get
            {
                return eg;
            }
             
            set
            {
                eg=value;
            }
        }
    }
}
