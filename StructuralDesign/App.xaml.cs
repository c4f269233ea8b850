using System.Windows;
using ZENTEZO.Editor;

namespace StructuralDesign
{
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The databases (materials, bolts, nuts, profiles) fill themselves in their loaders.
            CoreApi.AutoSaving.AutoSavable.AutoSaveAndLoad.LoadAllAttributedMethods();
            new StructuralDesignMainWindow().Show();
        }
    }
}
