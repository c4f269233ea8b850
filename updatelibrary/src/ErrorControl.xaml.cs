/*
 * The names of the processes handed to it fill a WPF list. The retry button calls startupdate on
 * the UpdateControl passed to the constructor, which is kept for that purpose.
 */
namespace updatelibrary
{
    /// <summary>
    /// Lists the running programs that keep the update from going on.
    /// </summary>
    public partial class ErrorControl : System.Windows.Controls.UserControl
    {
        private UpdateControl owner;

        public ErrorControl(UpdateControl owner)
        {
            InitializeComponent();
            this.owner = owner;
        }

        /// <summary>
        /// Each call appends to the list, so names from earlier calls stay and a repeated process
        /// shows twice.
        /// </summary>
        public void adderrorprocess(System.Diagnostics.Process[] processes)
        {
            foreach (System.Diagnostics.Process process in processes)
            {
                processlist.Items.Add(process.ProcessName);
            }
        }

        private void button_retry_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            owner.startupdate();
        }
    }
}
