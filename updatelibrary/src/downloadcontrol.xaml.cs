namespace updatelibrary
{
    /// <summary>
    /// Shows the progress of the update's download and install steps.
    /// </summary>
    public partial class downloadcontrol : System.Windows.Controls.UserControl
    {
        private UpdateControl owner;

        public downloadcontrol(UpdateControl owner)
        {
            InitializeComponent();
            this.owner = owner;
        }

        private void button_restart_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            owner.CurrentStep = StepType.Download;
            owner.startupdate();
        }
    }
}
