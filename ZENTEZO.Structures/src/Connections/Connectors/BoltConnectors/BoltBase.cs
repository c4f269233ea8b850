/*
 * BoltRadial is an abstract circular bolt group that rebuilds itself the same way on create and
 * update. It first regenerates the default bolts and then calls createwbolts, which subclasses
 * implement to size and place the pattern. Visible positions are the default positions flattened
 * to X/Z, with any indices listed in DeleteBoltIndex removed. The bolt count is derived from
 * NRadial, and changes to R or NRadial are reported through PropertyChanged. BoltPlatePlateCircle
 * sizes its bolt from the combined thickness of its plates and centres the pattern on the first
 * plate.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Namings;
using ZENTEZO.Structures.StructureElements;
using System.ComponentModel;
using System.Linq;

namespace ZENTEZO.Structures.Connections.Connectors.BoltConnectors
{
    public abstract partial class BoltRadial : BoltConnector, ICircleBoltAnchor, INotifyPropertyChanged
    {
        /// <summary>
        /// Indices into the default positions that are hidden from BoltsPositions; null means every
        /// bolt is shown.
        /// </summary>
        private int[] _deleteboltindex;
        private float _R;
        private SplitInfo _nRadial;
        private float _startofsetstep;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BoltRadial()
        {
        }

        #region Create
 
        protected override void CreateInner()
        {
            UpdateInner();
        }

        /// <summary>
        /// CreateInner delegates here, so both paths run the same two steps in the same order:
        /// default bolts first, then the subclass placement.
        /// </summary>
        protected override void UpdateInner()
        {
            CreateDefaultBolts();
            createwbolts();
        }

        #endregion Create

        /// <summary>
        /// pozisyonlar
        /// </summary>
        public override Vector2f[] BoltsPositions
        {
            get
            {
                // Each default position keeps only its X and Z, so (10, 5, 20) becomes (10, 20).
                Vector2f[] pos = defaultpositions.Select(it => new Vector2f(it.X, it.Z)).ToArray();
                if (_deleteboltindex != null) pos = GetVisibleBoltPoitions(pos);
                return pos;
            }
        }

        public int[] DeleteBoltIndex { get => _deleteboltindex; set => _deleteboltindex = value; }

        private Vector2f[] GetVisibleBoltPoitions(Vector2f[] pos)
        {
            if (_deleteboltindex != null)
            {
                // The index passed to Where is the original position index, so with four positions
                // and a delete list of {1, 3}, positions 0 and 2 remain. Duplicate or out-of-range
                // indices remove nothing extra.
                pos = pos.ToList().Where((it, inx) => !_deleteboltindex.Contains(inx)).ToArray();
            }
            return pos;
        }

        public BoltSlot BoltSlot { get; set; }

        public BoltProperties.StaggeredType StaggeredType { get; set; }

        /// <summary>
        /// Circle Bolt orta noktanın yarıçapı
        /// </summary>
        public float R { get => _R; set { _R = value; RaiseNodifypropertyChanged("R"); } }

        /// <summary>
        /// Bolt adeti; NRadial
        /// </summary>
        public override int N
        {
            get
            {
                // Ring counts are summed and multiplied by the ray count; Values {2, 3} with
                // RayCount 4 gives 20.
                return
                 NRadial.Values.Sum() * NRadial.RayCount;
            }
        }

        /// <summary>
        /// N is derived from NRadial, so both names are raised when NRadial changes.
        /// </summary>
        public SplitInfo NRadial { get => _nRadial; set { _nRadial = value; RaiseNodifypropertyChanged("N"); RaiseNodifypropertyChanged("NRadial"); } }

        public float StartOfsetStep { get => _startofsetstep; set => _startofsetstep = value; }

        public virtual BoltAnchorSizer.LinearPatternBound GetBound(bool findedgedistances)
        {
            BoltAnchorSizer.LinearPatternBound bound;
            // The bounds are computed by the radial pattern builder from this bolt group's own
            // settings.
            return bound = BoltAnchorSizer.LinearPatternRadialBuilder.GetBound(this, findedgedistances);
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaiseNodifypropertyChanged(string propertyname)
        {
            // With no subscribers, the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyname));
        }

        #endregion INotifyPropertyChanged Members
    }

    public partial class BoltPlatePlateCircle : BoltRadial
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BoltPlatePlateCircle()
        {
            setup();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BoltPlatePlateCircle(params PartPlate[] plates)
        {
            // setup runs before Plates is assigned, so it sees Plates as null.
            setup();
            Plates = plates;
        }

        public override Part[] ConnectedPart => Plates;

        /// <summary>
        /// Gives one structure element per plate, in plate order; a null Plates makes Select throw.
        /// </summary>
        public override StructureElement[] ConnectedStructureElement => Plates.Select(it => it.MainStructureElement).ToArray();

        public PartPlate[] Plates { get; set; }

        /// <summary>
        /// The circle's centre on the first plate's centre, in its plane (its main and top
        /// directions); the shortest standard bolt of the plates' grip + 25.
        /// </summary>
        protected override void createwbolts()
        {
            var plate = Plates?.FirstOrDefault();
            // With null or empty Plates, this returns early and leaves size and position as they
            // were.
            if (plate == null)
                return;
            // The grip is the thickness of all plates plus 25, so two 10-thick plates ask for at
            // least 45.
            var size = BoltLibrary.GetBoltMin(Plates.Sum(p => p.Thickness) + 25, BoltLibrary.StandartBoltLenghtList);
            SetDimension(size.BoltLength, size.BoltDiameter);
            Position = plate.Position;
            Plane1 = new PlaneD(plate.Position, plate.MainDirection);
            Plane2 = new PlaneD(plate.Position, plate.TopDirection);
        }

  
    }
}
