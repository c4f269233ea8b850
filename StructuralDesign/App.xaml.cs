using System.Windows;
using ZENTEZO.Editor;

namespace StructuralDesign
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            new StructuralDesignMainWindow().Show();
        }
    }
}
