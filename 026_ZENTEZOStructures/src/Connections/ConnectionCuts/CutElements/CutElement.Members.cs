namespace ZENTEZO.Structures.Connections.ConnectionCuts.CutElements
{
    public abstract partial class CutElement
    {
        /// <summary>
        /// Raised when a property of the cut element changes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnProperyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyname = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyname));
        }
    }
}
