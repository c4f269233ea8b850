/*
 * A title page whose header shows the structure's project name and company; CreateGeneralReport
 * uses it as the base report when the main page is on.
 */
using System.Windows;
using DevExpress.XtraReports.UI;
namespace Doc
{
    public partial class anarapor : DevExpress.XtraReports.UI.XtraReport
    {

        public anarapor(ZENTEZO.Structures.Structure yapı)
        {
            InitializeComponent();
            xrLabel1.Text = yapı.ProjectName;
            xrLabel2.Text = yapı.Firmaİsmi;
        }
        void setimage(ZENTEZO.Structures.Structure yapı)
        {
            
        }

      
    }
}
