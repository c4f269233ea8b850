using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
using ZENTEZO.Numerics;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.SolidL;
using ZENTEZO.Structures.Models;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;

namespace ZENTEZO.Structures.Connections.ConnectionCuts
{
    /// <summary>
    /// Hole cut in the concrete under a base plate. Its outline and normal come from the plate.
    /// </summary>
    public partial class CutBaseConcreteHole : CutSolid
    {
        #region Constructors

        internal CutBaseConcreteHole()
        {

        }

        /// <summary>
        /// The plate is only stored here. Its plane is read when solid info is built.
        /// </summary>
        public CutBaseConcreteHole(PartPlate baseplate)
        {
            BasePlate = baseplate;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The hole is linked to no connected element.
        /// </summary>
        internal override void AddCutToConnectedElements()
        {
          
        }

        #endregion

        #region Properties

        public PartPlate BasePlate { get; set; }

        #endregion
        #region OverridedMethods

        protected override void CreateInner()
        {
            // A hole made with its connection's base plate unset (a column base) takes the base
            // plate, and a diameter of twice the radius set.
            if (BasePlate == null)
                BasePlate = (ParentConnection as Foundations.ConnectionCFBase)?.BasePlate;
            if (D == 0)
                D = 2 * Radius;
        }

        public float OfsetX { get; set; }
        public float OfsetY { get; set; }
        public float D { get; set; }

        /// <summary>
        /// The copy keeps the same base plate object. Apart from the base values, the plate, D and
        /// the offsets are passed on.
        /// </summary>
        public override ConnectionElement CreateCopy()
        {
            CutBaseConcreteHole connection = new CutBaseConcreteHole(this.BasePlate);
            connection.D = this.D;
            connection.OfsetX = this.OfsetX;
            connection.OfsetY = this.OfsetY;
            base.CopyBaseValuesToCopyParts(connection);
            return connection;
        }


        /// <summary>
        /// The base plate's outline drawn the hole's depth (GetSolidInfo) against its normal.
        /// </summary>
        public override Solid[] GetCutSolid(ModelSolidOption option)
        {
            GetSolidInfo(out var points, out var normal, out var boy);
            return new[] { Solid.CreateExtrudeSolid(points, -normal, boy) };
        }

        public override SolidCutShape GetSolidCutShape()
        {

            Entity[] plane1 = CreateCutEntities();

            // The hole's outline (the points of its entities) is cut through the plate and the
            // concrete below along the plate's normal.
            SolidCutShape shape = new SolidCutShape(plane1.Where(e => e?.Points != null).SelectMany(e => e.Points).Select(p => new Vector3d(p.x, p.y, p.z)).ToArray(), -BasePlate.Normal, D);

            return shape;
        }
        #endregion

        /// <summary>
        /// The outline points and the normal come from the base plate plane. The depth is twice D
        /// plus 5; for example, D = 20 gives 45.
        /// </summary>
        private void GetSolidInfo(out Vector3d[] pointspol, out Vector3d normal, out double boy)
        {
            pointspol = BasePlate.ConvertPoint_2d_to_3d(BasePlate.PlatePoints).Select(x => x + BasePlate.Position).ToArray();

            normal = BasePlate.Normal;

            boy = D * 2 + 5;
        }
    }
}
