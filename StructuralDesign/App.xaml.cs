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

        /// <summary>
        /// An error a job's own code raises (its checks included) is shown by its message and the
        /// program goes on.
        /// </summary>
        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.GetBaseException().Message, "Error");
            e.Handled = true;
        }
    }
}
