using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.StructureGroups.FormWorks
{
    public abstract partial class FormWorkBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The elements the formwork depends on (the concrete element it carries).
        /// </summary>
        protected StructureElements.StructureElement[] _dependelements;

        /// <summary>
        /// Sets the field and tells the listeners (the editors) the property changed.
        /// </summary>
        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyname = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyname));
        }

        /// <summary>
        /// The formwork's prop type (DikmeTipi).
        /// </summary>
        public DikmeTipi FormWorkTip { get => DikmeTipi; set => DikmeTipi = value; }

        /// <summary>
        /// A value changed since the formwork was last laid or calculated.
        /// </summary>
        public bool IsChanged { get; set; }

        /// <summary>
        /// Takes the prop type and lays the formwork under the element.
        /// </summary>
        protected void CreateFormWorkBase(StructureElements.StructureElement element, DikmeTipi tip)
        {
            DikmeTipi = tip;
            UpdateStructureGroups();
        }
    }
}
