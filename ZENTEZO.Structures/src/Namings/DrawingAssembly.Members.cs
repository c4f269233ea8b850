using System.Linq;

namespace ZENTEZO.Structures.Namings
{
    public partial class DrawingAssembly
    {
        /// <summary>
        /// How many assemblies are the same as this one.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// The structure the assembly's parts are in.
        /// </summary>
        public Structure Structure => Parts?.Select(p => p.Structure).FirstOrDefault(s => s != null);

        /// <summary>
        /// The assembly's parts drawn as one.
        /// </summary>
        public IDrawingPart DrawingPart => new DrawingPartGroup(Parts ?? new IDrawingPart[0]);

        /// <summary>
        /// The assembly's coordinate system, its main part's; made by UpdateUcsFunction.
        /// </summary>
        public OrientationSystem? UcsCoordinateSystem { get; private set; }

        public void UpdateUcsFunction()
        {
            UcsCoordinateSystem = DrawingPartGroup.CreateUcs(MainPart ?? Parts?.FirstOrDefault());
        }

        /// <summary>
        /// Axis 0, 1 or 2 (x, y, z) of the assembly's coordinate system.
        /// </summary>
        public Graphics.Vector3d GetUcsAxis(int index)
        {
            if (UcsCoordinateSystem == null)
                UpdateUcsFunction();
            var ucs = UcsCoordinateSystem.Value;
            return OrientationSystem.ToVector3d(index == 0 ? ucs.XAxis : index == 1 ? ucs.YAxis : ucs.ZAxis);
        }

        /// <summary>
        /// Sum of the volumes of the assembly's parts.
        /// </summary>
        public double GetVolumeAssembly()
        {
            // Summed from the smallest, so that assemblies of the same parts in another order
            // give the same total.
            return (Parts ?? new IDrawingPart[0]).Select(d => d.GetVolume()).OrderBy(v => v).Sum();
        }

        /// <summary>
        /// Set by Delete, when the assembly has no parts left.
        /// </summary>
        public bool IsDeleted { get; private set; }

        /// <summary>
        /// A part leaving the assembly leaves its group of identical parts too: it is compared
        /// and named again at the next numbering.
        /// </summary>
        private void RemoveFromCongruentGroup(IDrawingPart part)
        {
            part.CongruentInfoTag = null;
            part.Naming.SamePart = null;
            part.Naming.SameAssembly = null;
            if (part.Naming.ParentAssembly == this)
                part.Naming.ParentAssembly = null;
        }

        /// <summary>
        /// The assembly's own key, kept with its saved data, by which the saved parts find it
        /// again (several assemblies may share a mark).
        /// </summary>
        public string UniqueName = System.Guid.NewGuid().ToString();

        /// <summary>
        /// The assembly with the values saved of it (its mark, its key), holding no parts yet.
        /// </summary>
        public DrawingAssembly(Saving.SaveGroupInfos info) : this()
        {
            info.SetTo(this);
        }

        /// <summary>
        /// The part joins the assembly and takes it as its Naming.ParentAssembly.
        /// </summary>
        public void AddPart(IAssemblyPart part)
        {
            var drawingpart = (IDrawingPart)part;
            partslist.Add(drawingpart);
            if (drawingpart.Naming != null)
                drawingpart.Naming.ParentAssembly = this;
        }
    }
}
