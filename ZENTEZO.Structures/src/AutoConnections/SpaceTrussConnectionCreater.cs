/*
 * Builds weld details for space truss spheres from the steel beams among the objects, taking the
 * first of three cases that applies. When a SteelSphereSplice is present, one detail joins every
 * clone to that sphere, and one inner detail is made over all beams. Otherwise, each clone that a
 * Scatter beam is connected to gets a detail with the Scatter beams on it. Failing that, each
 * clone among the beams gets one with its Scatter beams. Every detail uses
 * ConnectionInnerSpaceTruss with a weld tolerance of 6, and Createinnerspacesphere builds the
 * inner ones as a single WeldedFit.
 */
using ZENTEZO.Structures.AutoDesigns;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.BeamBeam;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.Tolerance;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZENTEZO.Structures.AutoConnections
{
    public partial class SpaceTrussConnectionCreater : AutoConnectionCreaterBase
    {
        /// <summary>
        /// Backing field of ConnectionInnerSpaceTruss, set to the default linker by the
        /// constructor.
        /// </summary>
        ConnectionTypeLinker ctd;
        public SpaceTrussConnectionCreater()
        {
            CreateDefaultAutoConnect();
        }

        public override string Caption => "Birleşim Otomatik Oluşturma";

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            // A missing linker returns null, not an empty array.
            if (ConnectionInnerSpaceTruss == null) return default;
            return new ConnectionTypeLinker?[]
            {
                ConnectionInnerSpaceTruss
            }.RemoveNull();
        }

        /// <summary>
        /// The steel beams among the objects: the spheres, their clones and the members on them.
        /// </summary>
        protected override DetailBase[] CreateDetailsInner(object[] objects)
        {
            List<DetailBase> detailBases = new List<DetailBase>();
            SteelBeam[] steelBeams = objects.OfType<SteelBeam>().ToArray();
            // A splice among the beams takes precedence over both clone-based cases.
            var hassphere = steelBeams.Any(x => x is SteelSphereSplice);
            DetailBase spheredetail = null;
            var sabituclu = steelBeams.Where(x => x is Scatter).ToList();
            // IsSubclassOf is true only for derived types, so a beam whose exact type is
            // SteelSphereSpliceClone is left out here and in cloneposopposites. The `is` checks in
            // Createinnerspacesphere still match it.
            var spheres = steelBeams.Where(x => x.GetType().IsSubclassOf(typeof(SteelSphereSpliceClone))).ToList();
            var cloneposopposites = sabituclu.Where(x => x.ConnectedElement.GetType().IsSubclassOf(typeof(SteelSphereSpliceClone)))
                .Select(x => x.ConnectedElement as SteelSphereSpliceClone).ToList();

            if (hassphere)
            {
                // When several splices are present, all clones are joined to the first one only.
                SteelSphereSplice sphere = steelBeams.First(x => x is SteelSphereSplice) as SteelSphereSplice;
                var cloneansphere = steelBeams.Where(x => x.GetType().IsSubclassOf(typeof(SteelSphereSpliceClone)))
                    .Select(x => x as SteelSphereSpliceClone).ToList();
                spheredetail = new DetailBase()
                {
                    OtherSideProperty = new OtherSideProperty()
                    {
                        BasePlate = false,
                        RemovableBack = false,
                        HasOutThrottle = false,
                        Filler = false,
                        RemovableFront = false,
                        WeldTol = new WeldTol(6, TolMod.MSZ14005),
                        TypeLinker = ConnectionInnerSpaceTruss
                    },
                    ElementInfos = cloneansphere.Select(x => x.Connectto(sphere) as ElementInfo).ToArray(),

                };
                detailBases.Add(spheredetail);
                // The inner detail may be null when fewer than two non-clone beams exist. Every
                // branch guards against that.
                var a = Createinnerspacesphere(steelBeams);
                if (a != null)
                    detailBases.Add(a);
            }
            else if (cloneposopposites.Count != 0)
            {
                foreach (var item in cloneposopposites)
                {
                    // Prepend places the clone first so that Createinnerspacesphere can find it. A
                    // null result is skipped.
                    spheredetail = Createinnerspacesphere(sabituclu.Where(x => x.ConnectedElement == item).Prepend(item).ToArray());
                    if (spheredetail != null)
                        detailBases.Add(spheredetail);
                }
            }
            
            else
            {
                // Each clone is put first, followed by the Scatter beams connected to it.
                spheres.ForEach(x =>
                {
                    spheredetail = Createinnerspacesphere(sabituclu.Where(y => y.ConnectedElement == x).Prepend(x).ToArray());
                    if (spheredetail != null)
                        detailBases.Add(spheredetail);
                });
            }


            return detailBases.ToArray();
        }

        /// <summary>
        /// Needs at least one clone among the beams for First to succeed. Fewer than two non-clone
        /// beams give null, so a clone with one Scatter gives no detail and a clone with two gives
        /// one. The fit comes from the first clone's GetFit over the remaining beams and becomes
        /// null when it is not a WeldedFit.
        /// </summary>
        DetailBase Createinnerspacesphere(SteelBeam[] beams)
        {
            var objects = beams.Where(x => !(x is SteelSphereSpliceClone));
            if (objects.Count() < 2) return null;
            var fit = beams.First(x => x is SteelSphereSpliceClone).GetFit(beams.Where(x => !(x is SteelSphereSpliceClone))) as WeldedFit;

            var detail = new DetailBase()
            {
                OtherSideProperty = new OtherSideProperty()
                {
                    BasePlate = false,
                    RemovableBack = false,
                    HasOutThrottle = false,
                    Filler = false,
                    RemovableFront = false,
                    WeldTol = new WeldTol(6, TolMod.MSZ14005),
                    TypeLinker = ConnectionInnerSpaceTruss
                }
            };
            detail.ElementInfos = new ElementInfo[] { fit };
            return detail;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CreateDefaultAutoConnect()
        {
            // The default linker uses a BeamBeamConnectionType with three ElementType flags
            // combined and FaceType.Train.
            ctd = new ConnectionTypeLinker {
            ConnectionType = new BeamBeamConnectionType(),
            Key = "a01ctd",
                Name = "Space Truss Bağlantısı",
                ElementType = ConnectionElementType.SonoktaBitme| ConnectionElementType.Mafsallı|ConnectionElementType.Sabit,
            FaceType= FaceType.Train,
            };
        }
        public ConnectionTypeLinker ConnectionInnerSpaceTruss
        {
            get => ctd;
            set => ctd = value;
        }
    }
}
