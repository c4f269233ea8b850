/*
 * Builds a steel stair group from a plan foot p1, a plan head p2 and a rise h, and gives it loads
 * and an analysis model. CreateStair and Move store the points and trigger a rebuild that adds the
 * main profiles and steps, then the landings, then the distributed loads, in that order. Members
 * sit in ElementList under string keys, and Beams, Sahanlık1 and Sahanlık2 read them back by those
 * keys. CreateCopy copies those lists, remaps rigid links by index and builds the clone's model
 * through BuildFiniteElements.
 */
using Microsoft.Win32;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FrameSections;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureElements.Sheetings;
using System;
using System.Collections.Generic;
using System.Linq;
using SectionDesigner;
using ZENTEZO.SolidL;


namespace ZENTEZO.Structures.StructureGroups.Stairs
{
    public partial class Stair : StructureGroup
    {
        // The supports of its foot and its head, free until its editor's panels hold them.
        internal NodeRestraint bottomrestraint = new NodeRestraint(false, false, false, false, false, false);
        internal NodeRestraint toprestraint = new NodeRestraint(false, false, false, false, false, false);

        #region Fields

        /// <summary>
        /// Zero by default, so CreateLoads adds no dead load until it is set; BuildFiniteElements
        /// also puts it, negated, on its linear load.
        /// </summary>
        private float deadload = 0.0f;
        /// <summary>
        /// Only CreateLoads reads it, and a value of zero or below adds no live load.
        /// </summary>
        private float liveload = 0;
        /// <summary>
        /// Unlike the lengths below, h is used unscaled: it is added straight to p2's Z and divided
        /// by StepHeight * Metre.
        /// </summary>
        private float h = 3.0f;

        /// <summary>
        /// The landing before the foot is built only while this is true and L1 is above zero; L1 is
        /// scaled by Metre.
        /// </summary>
        private bool l1visible = true;
        private float l1 = 3.0f;

        /// <summary>
        /// Same rule for the landing after the head: visible and L2 above zero.
        /// </summary>
        private bool l2visible = true;
        private float l2 = 4.0f;
        /// <summary>
        /// Distance between the two main profiles; GetAxes takes half of it, scaled by Metre, to
        /// each side of the flight's axis.
        /// </summary>
        private float witdh = 1.3f;

        /// <summary>
        /// Target rise per step; the real count of rises is h over this, rounded, and at least 1.
        /// </summary>
        private float stepheight = 0.16f;
        /// <summary>
        /// Plan distances kept free of steps at the foot and at the head, both scaled by Metre.
        /// </summary>
        private float firststepofset = 0.2f;
        private float laststepofset = 0.2f;

        /// <summary>
        /// Steps take an angle section and the main profiles and landing beams a channel; each is
        /// read through selector?.Section when a beam is made.
        /// </summary>
        internal SectionSelector basamaksectionselector = SectionSelector.FromCatalogue("Angle", "L50X5");
        internal SectionSelector sectionselector = SectionSelector.FromCatalogue("Tapper_Channel", "UPN200");
        /// <summary>
        /// Keys under which each kind of member is stored in ElementList; Beams, Sahanlık1 and
        /// Sahanlık2 read back by the same keys, so the two must stay equal.
        /// </summary>
        private static string mainkey = "mainprofiles";
        internal static string sahanlıkfirst = "sahanlıkfirst";
        internal static string sahanlıkend = "sahanlıkend";
        private static string basamakkey = "basamaklar";

        private static string steelplatekey = "steelplates";

        internal bool ischangedirout;

        /// <summary>
        /// Plan foot and head of the flight, set by CreateStair; every rebuild derives all geometry
        /// from them, h and the settings above.
        /// </summary>
        private Vector3d p1, p2;

        #endregion



        #region Constructors

        /// <summary>
        /// Leaves the stair without points; members appear only once CreateStair is called.
        /// </summary>
        public Stair()
        {
        }

        public Stair(Vector3d p1,Vector3d p2,float h)
        {
            CreateStair(p1, p2, h);
        }


        /// <summary>
        /// DeadLoad is set after CreateStair, so the rebuild it triggers runs CreateLoads with the
        /// earlier dead load of 0; the 4 applies from the next rebuild.
        /// </summary>
        internal override void CreateSampleElement()
        {
            CreateStair(new Vector3d(), new Vector3d(4, 3, 0), 3);
            DeadLoad = 4;
        }

        #endregion



        #region Properties


        /// <summary>
        /// Also the owner name of the Visible entries that BuildFiniteElements adds to each member.
        /// </summary>
        public override string MenuGroupType
        {
            get
            {
                return TreeElementOrder.Mainprofiles;
            }
        }

        /// <summary>
        /// BuildFiniteElements copies this onto the flight's foot node only when it is neither null
        /// nor free.
        /// </summary>
        public NodeRestraint BottomRestraint
        {
            get { return bottomrestraint; }
            set { bottomrestraint = value; }
        }

        public NodeRestraint TopRestraint
        {
            get { return toprestraint; }
            set { toprestraint = value; }
        }

        private GeometricSection GetSectionByHeight(float height)
        {
            return null;
        }



        public float BaseLevel { get; set; } = 0;
        public float DeadLoad { get => deadload; set => deadload = value; }
        public float LiveLoad { get => liveload; set => liveload = value; }
    

        /// <summary>
        /// Like the other setters here, this only stores the value; members and loads change at the
        /// next rebuild.
        /// </summary>
        public float H { get => h; set => h = value; }

        public bool L1Visible
        {
            get
            {
                return l1visible;
            }
            set
            {
                l1visible = value;
            }
        }
        public float L1
        {
            get
            {
                return l1;
            }
            set
            {
                l1 = value;
            }
        }

        public bool L2Visible
        {
            get
            {
                return l2visible;
            }
            set
            {
                l2visible = value;
            }
        }
        public float L2
        {
            get
            {
                return l2;
            }
            set
            {
                l2 = value;
            }
        }

        public float Witdh { get => witdh; set => witdh = value; }
        public float StepHeight { get => stepheight; set => stepheight = value; }
        public float FirstStepOfset { get => firststepofset; set => firststepofset = value; }
        public float LastStepOfset { get => laststepofset; set => laststepofset = value; }
        public SectionSelector BasamakSectionSelector { get => basamaksectionselector; set => basamaksectionselector = value; }
        public SectionSelector SectionSelector { get => sectionselector; set => sectionselector = value; }
        #endregion

        #region Methods


        /// <summary>
        /// The flight climbs from p1 to p2 raised by h: two main profiles Witdh apart, one step
        /// between them on them at each rise of about StepHeight (equally spaced between the step
        /// offsets), and the landings L1 before the flight and L2 after it.
        /// </summary>
        public void CreateStair(Vector3d p1, Vector3d p2, float h)
        {
            this.p1 = p1;
            this.p2 = p2;
            this.h = h;
            // The rebuild reaches the overridden UpdateStructureGroupsInner below, which holds the
            // stair's own steps.
            UpdateStructureGroups();
        }

        protected override void UpdateStructureGroupsInner()
        {
            base.UpdateStructureGroupsInner();
            // Order matters: steps and landings go into ElementList before CreateLoads, which
            // reads them back through Beams, Sahanlık1 and Sahanlık2.
            UpdateSteps();
            UpdateLandings();
            CreateLoads();
        }

        /// <summary>
        /// The flight's plan direction and the half-width vector to its left side.
        /// </summary>
        private void GetAxes(out Vector3d dir, out Vector3d side)
        {
            // Only the plan components are used, so a height difference between p1 and p2 does not
            // tilt the direction: p1 (0,0,0) and p2 (4,3,0) give (0.8, 0.6, 0).
            dir = new Vector3d(p2.X - p1.X, p2.Y - p1.Y, 0).Normalize();
            // Up crossed with dir points left of the climb: for dir (0.8, 0.6, 0) that is (-0.6,
            // 0.8, 0), then scaled to half of Witdh * Metre.
            side = new Vector3d(0, 0, 1).Cross(dir).Normalize() * (witdh * Metre / 2);
        }

        /// <summary>
        /// A null selector gives a null section here rather than an exception.
        /// </summary>
        private static SteelBeam CreateBeam(Vector3d start, Vector3d end, SectionSelector selector)
        {
            return new SteelBeam(start, end, selector?.Section, DefaultMaterials.defaultsteelmaterial);
        }

        /// <summary>
        /// The steps are laid in plan from FirstStepOfset after the flight's foot to LastStepOfset
        /// before its head, equally spaced, each on the main profiles: with h = 3 and StepHeight
        /// 0.16 the run between the offsets is split in 19 and there are 18 steps.
        /// </summary>
        private void UpdateSteps()
        {
            GetAxes(out Vector3d dir, out Vector3d side);
            // The head of the flight: p2 raised by h, the point the main profiles and the upper
            // landing meet.
            var top = p2 + new Vector3d(0, 0, h);
            // The left profile comes first and the right second, so Beams[0] is the left side and
            // Beams[^1] the right.
            ElementList.AddElements(new StructureElement[] { CreateBeam(p1 + side, top + side, sectionselector), CreateBeam(p1 - side, top - side, sectionselector) }, mainkey);

            // Math.Round rounds halves to even, so 2.5 rises gives 2; Max keeps at least one rise,
            // which leaves a zero-length step array rather than a negative one.
            int rises = Math.Max(1, (int)Math.Round(h / (stepheight * Metre)));
            // Plan length less both offsets: a plan run of 4 by 3 (length 5) with offsets 0.2 each
            // and Metre at 1 gives 4.6.
            double run = new Vector3d(p2.X - p1.X, p2.Y - p1.Y, 0).Length - (firststepofset + laststepofset) * Metre;
            // One step per inner rise; the foot and the head get none.
            var steps = new StructureElement[rises - 1];
            for (int i = 1; i < rises; i++)
            {
                // Plan distance from p1: with run 4.6 and 19 rises, step 1 sits at 0.2 + 4.6 / 19,
                // about 0.442.
                var along = firststepofset * Metre + run * i / rises;
                // Height grows with plan distance over the whole plan length, so at 0.442 of 5
                // with h = 3 the step is 0.265 up, on the profiles' line while p1 and p2 share a
                // height.
                var p = p1 + dir * along + new Vector3d(0, 0, h * along / (run + (firststepofset + laststepofset) * Metre));
                // Each step spans from the left profile across to the right one.
                steps[i - 1] = CreateBeam(p + side, p - side, basamaksectionselector);
            }
            ElementList.AddElements(steps, basamakkey);
        }

        /// <summary>
        /// Each landing is two side beams along the flight's direction: L1 long before its foot,
        /// L2 long after its head at the top.
        /// </summary>
        private void UpdateLandings()
        {
            GetAxes(out Vector3d dir, out Vector3d side);
            var top = p2 + new Vector3d(0, 0, h);
            // The first landing ends at the foot and reaches back L1 against the climb, at p1's
            // level.
            if (L1Visible && l1 > 0)
                ElementList.AddElements(new StructureElement[] { CreateBeam(p1 - dir * (l1 * Metre) + side, p1 + side, sectionselector), CreateBeam(p1 - dir * (l1 * Metre) - side, p1 - side, sectionselector) }, sahanlıkfirst);
            // The second starts at the raised head and goes on L2 along the climb, at the head's
            // level.
            if (L2Visible && l2 > 0)
                ElementList.AddElements(new StructureElement[] { CreateBeam(top + side, top + dir * (l2 * Metre) + side, sectionselector), CreateBeam(top - side, top + dir * (l2 * Metre) - side, sectionselector) }, sahanlıkend);
        }

        private void CopySection(Frame source, Frame target, PlaneD plane)
        {
        }

        private void CopyFrame(Frame source, Frame target)
        {

        }

        private void CreateLabels(Vector3d p1, Vector3d p2, Vector3d p3)
        {
        }

        private void CreateLoft(Vector3d p1, Vector3d p2, Vector3d p3)
        {
        }



        /// <summary>
        /// Rebuilds from the transformed points with h kept, so the rise is still added along Z
        /// whatever the matrix does.
        /// </summary>
        public override void Move(ZENTEZO.Structures.CopyOperations.CopyData data)
        {
            CreateStair(data.Matrix.Transform(p1), data.Matrix.Transform(p2), h);
        }

        public override Structures.MoveInfo MoveInfo
        {
            get
            {
                return new Structures.MoveInfo();
            }
        }

        /// <summary>
        /// Builds the clone list by list rather than through a rebuild: each beam is copied, moved
        /// by the copy's transformation when one is given, and chained to the copy before it in its
        /// list.
        /// </summary>
        public override StructureGroup CreateCopy(CopyData data)
        {
            Stair clone = new Stair();


            try
            {
                for (int i = 0; i < Beams.Count; i++)
                {
                    var Beam = ObjectCopier.Copy<SteelBeam>(Beams[i]);

                    // Without a transformation matrix the copy keeps the original's coordinates.
                    if (data.TranformationMatrix != null)
                    {

                        CoordinateSystem2d worldcoordinatesystem = data.Work.WorkplainGeometricPlane.ToCoordinateSystem2d();

                        ZENTEZO.Structures.Structure3DTransform copyOperationMatrix = new ZENTEZO.Structures.Structure3DTransform(data.TranformationMatrix);

                        // Ends move only when the work plane yields a coordinate system; otherwise
                        // the copy stays where it was.
                        if (worldcoordinatesystem != null)
                        {
                            // Start and end are each taken to global space through the copy matrix
                            // and the work-plane system, then set back through
                            // CreateGlobalPointInside.
                            var point3d = Beam.Start.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.Start = Beam.CreateGlobalPointInside(point3d);

                            point3d = Beam.End.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.End = Beam.CreateGlobalPointInside(point3d);
                        }
                    }

                    clone.Beams.Add(Beam);

                    // From the second beam on, each copy gets the previous copy as predecessor; a
                    // failure to link is swallowed and that copy is left without one.
                    if (i - 1 >= 0)
                    {


                            try
                            {
                                Beam.AddPredecessor(clone.Beams[i - 1]);
                            }
                            catch (Exception e)
                            {

                            }
                    }
                }


                // The landing after the flight is copied the same way, with its own predecessor
                // chain.
                for (int i = 0; i < Sahanlık2.Count; i++)
                {
                    var Beam = ObjectCopier.Copy<SteelBeam>(Sahanlık2[i]);

                    if (data.TranformationMatrix != null)
                    {

                        CoordinateSystem2d worldcoordinatesystem = data.Work.WorkplainGeometricPlane.ToCoordinateSystem2d();

                        ZENTEZO.Structures.Structure3DTransform copyOperationMatrix = new ZENTEZO.Structures.Structure3DTransform(data.TranformationMatrix);

                        if (worldcoordinatesystem != null)
                        {
                            var point3d = Beam.Start.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.Start = Beam.CreateGlobalPointInside(point3d);

                            point3d = Beam.End.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.End = Beam.CreateGlobalPointInside(point3d);
                        }
                    }

                    clone.Sahanlık2.Add(Beam);

                    if (i - 1 >= 0)
                    {

                            try
                            {
                                Beam.AddPredecessor(clone.Sahanlık2[i - 1]);



                            }
                            catch (Exception e)
                            {

                            }
                        

                    }
                }


                // Then the landing before the flight, again the same way.
                for (int i = 0; i < Sahanlık1.Count; i++)
                {
                    var Beam = ObjectCopier.Copy<SteelBeam>(Sahanlık1[i]);

                    if (data.TranformationMatrix != null)
                    {

                        CoordinateSystem2d worldcoordinatesystem = data.Work.WorkplainGeometricPlane.ToCoordinateSystem2d();

                        ZENTEZO.Structures.Structure3DTransform copyOperationMatrix = new ZENTEZO.Structures.Structure3DTransform(data.TranformationMatrix);

                        if (worldcoordinatesystem != null)
                        {
                            var point3d = Beam.Start.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.Start = Beam.CreateGlobalPointInside(point3d);

                            point3d = Beam.End.Copy3DModelToGlobalSpace(copyOperationMatrix, worldcoordinatesystem);

                            Beam.End = Beam.CreateGlobalPointInside(point3d);
                        }
                    }

                    clone.Sahanlık1.Add(Beam);

                    if (i - 1 >= 0)
                    {
                            try
                            {
                                Beam.AddPredecessor(clone.Sahanlık1[i - 1]);


                            }
                            catch (Exception e)
                            {

                            }

                    }
                }

            }
            catch (Exception ee)
            {
                throw;
            }

            // Rigid links are remapped by index. Each end is found in the original list and the
            // frame at the same position in the clone is used. If a reference is in none of the
            // three lists, that end stays null. An exception earlier in the try block is passed on
            // to the caller.
            foreach (var rigidlink in FinElements.Rigids)
            {
                var a = ((ZENTEZO.Structures.StructureElements.Frames.Frame)rigidlink.StartReference);
                var b = ((ZENTEZO.Structures.StructureElements.Frames.Frame)rigidlink.EndReference);

                ZENTEZO.Structures.StructureElements.Frames.Frame st = null;
                ZENTEZO.Structures.StructureElements.Frames.Frame en = null;

                // Lists are searched as main profiles, first landing, second landing, and the
                // first list that holds the frame decides the index.
                if (Beams.Contains(a))
                {
                    st = clone.Beams[Beams.IndexOf(a)];
                }
                else if (Sahanlık1.Contains(a))
                {
                    st = clone.Sahanlık1[Sahanlık1.IndexOf(a)];
                }
                else if (Sahanlık2.Contains(a))
                {
                    st = clone.Sahanlık2[Sahanlık2.IndexOf(a)];
                }


                if (Beams.Contains(b))
                {
                    en = clone.Beams[Beams.IndexOf(b)];
                }
                else if (Sahanlık1.Contains(b))
                {
                    en = clone.Sahanlık1[Sahanlık1.IndexOf(b)];
                }
                else if (Sahanlık2.Contains(b))
                {
                    en = clone.Sahanlık2[Sahanlık2.IndexOf(b)];
                }


                clone.FinElements.Rigids.Add(new ZENTEZO.FiniteElements.RigidLink(st, en, false));
            }



            // A new list holding the same load objects, so adding or removing loads on one model
            // leaves the other's list as it is.
            clone.FinElements.Loads = FinElements.Loads.ToList();
            // On a clone not yet in any structure, BuildFiniteElements returns at its Parent check
            // without building.
            clone.CreateFiniteElement();

            return clone;
        }

        /// <summary>
        /// Starts from a whole-object copy, then sets each setting again and passes both section
        /// selectors through ObjectCopier.Copy rather than assigning the same references.
        /// </summary>
        public override StructureGroup CreateCopyProperties()
        {
           Stair clone= ObjectCopier.Copy<Stair>(this);

            clone.DeadLoad = deadload;
            clone.LiveLoad = liveload;
            clone.H = h;

            clone.L1Visible = l1visible;
            clone.L1 = l1;

            clone.L2Visible = l2visible;
            clone.L2 = l2;
            clone.Witdh = witdh;

            clone.StepHeight = stepheight;
            clone.FirstStepOfset = firststepofset;
            clone.LastStepOfset = laststepofset;

            clone.BasamakSectionSelector = ObjectCopier.Copy(basamaksectionselector);
            clone.SectionSelector = ObjectCopier.Copy(sectionselector);





            return clone;
        }
        #endregion

        /// <summary>
        /// The structure the stair stands in (null while it is in none).
        /// </summary>
        public Structure Parent => Structure;

        /// <summary>
        /// The stair's analysis model, made by CreateFiniteElement.
        /// </summary>
        public FiniteElementData FinElements { get; set; } = new FiniteElementData();

        /// <summary>
        /// The flight's two main profiles, and the side beams of the landing before it
        /// (Sahanlık1) and after it (Sahanlık2).
        /// </summary>
        public GroupElementKeyList<SteelBeam> Beams => new GroupElementKeyList<SteelBeam>(ElementList, mainkey);

        /// <summary>
        /// Each read wraps ElementList and the key in a new list object instead of keeping one.
        /// </summary>
        public GroupElementKeyList<SteelBeam> Sahanlık1 => new GroupElementKeyList<SteelBeam>(ElementList, sahanlıkfirst);

        public GroupElementKeyList<SteelBeam> Sahanlık2 => new GroupElementKeyList<SteelBeam>(ElementList, sahanlıkend);

        /// <summary>
        /// The nodes at the top of the flight's two main profiles.
        /// </summary>
        public NodeSt[] topnodeschanels => Beams.Select(b => b.EndNode).Where(n => n != null).ToArray();

        /// <summary>
        /// Reads the members already in ElementList, so it reflects the last rebuild.
        /// </summary>
        public override void CreateFiniteElement()
        {
            BuildFiniteElements();
        }

        private void BuildFiniteElements()
        {
            if (Parent == null)
            {
                return;
            }

            // Either early return leaves FinElements with its previous content, since Clear has
            // not yet run.
            if (sectionselector.SelectedSection == null)
            {
                return;
            }

            if (FinElements == null)
            {
                FinElements = new FiniteElementData();
            }

            FinElements.Clear();


            // Main profiles first, then the landing after the flight, then the one before it.
            FinElements.FiniteElements.AddRange(Beams);
            FinElements.FiniteElements.AddRange(Sahanlık2);
            FinElements.FiniteElements.AddRange(Sahanlık1);


            for (int i = 0; i < Beams.Count; i++)
            {
                // Each member gets a Visible entry set to false under the stair's menu group type.
                Beams[i].AdditionalInformations.Add("Visible", false, typeof(bool), MenuGroupType);
            }

            // Both landings are flagged in one loop over Sahanlık1's count, which takes Sahanlık2
            // to have at least as many beams.
            for (int i = 0; i < Sahanlık1.Count; i++)
            {
                Sahanlık1[i].AdditionalInformations.Add("Visible", false, typeof(bool), MenuGroupType);
                Sahanlık2[i].AdditionalInformations.Add("Visible", false, typeof(bool), MenuGroupType);
            }

            LinearLoad loadobj = new LinearLoad();
            // Negated DeadLoad, so DeadLoad 4 gives f2 = -4; the provision is the active
            // combination group as it stands at build time.
            loadobj.f2 = -deadload;
            loadobj.LoadProvision = (int)GlobalStatic.ActiveCombinationGroup;


            // Collects the ends of the first and last beam of each list, so every list needs at
            // least one beam; the first entry is the first main profile's start, the flight's
            // foot.
            List<Statik3DNode> nodes = new List<Statik3DNode>();
            nodes.AddUnique(Beams[0].Start);
            nodes.AddUnique(Beams[0].End);
            nodes.AddUnique(Beams[^1].Start);
            nodes.AddUnique(Beams[^1].End);
            nodes.AddUnique(Sahanlık2[0].Start);
            nodes.AddUnique(Sahanlık2[0].End);
            nodes.AddUnique(Sahanlık2[^1].Start);
            nodes.AddUnique(Sahanlık2[^1].End);
            nodes.AddUnique(Sahanlık1[0].Start);
            nodes.AddUnique(Sahanlık1[0].End);
            nodes.AddUnique(Sahanlık1[^1].Start);
            nodes.AddUnique(Sahanlık1[^1].End);

            nodes[0].LocalPosition = new Vector3d();


            // A non-free restraint is copied onto the foot node, which goes back to its original
            // local position and joins the model; otherwise it keeps the zero position set just
            // above.
            if (bottomrestraint != null && !bottomrestraint.IsFree)
            {
                ObjectCopier.Copy(bottomrestraint, nodes[0]);
                nodes[0].LocalPosition = nodes[0].OriginalLocalPosition;
                FinElements.FiniteElements.Add(nodes[0]);
            }



            // Links come from the buckles of the first and last beam of each landing; this
            // assignment replaces the earlier list and the next lines append to it.
            FinElements.Rigids = Sahanlık1[0].GetBuckles();
            FinElements.Rigids.AddRange(Sahanlık2[0].GetBuckles());

            FinElements.Rigids.AddRange(Sahanlık1[^1].GetBuckles());
            FinElements.Rigids.AddRange(Sahanlık2[^1].GetBuckles());

            // Only the dead load enters the analysis model; LiveLoad is not read here.
            FinElements.Loads.Add(loadobj);
        }

        /// <summary>
        /// The flight's main profiles and the landings' beams carry the stair's dead and live loads
        /// (DeadLoad, LiveLoad, kN/m along each), down, in the structure's first dead and live cases.
        /// </summary>
        void CreateLoads()
        {
            // With no structure the array is empty, every pattern below is null and nothing is
            // added.
            var cases = Structure?.LoadManager.LoadCases.OfType<LoadCaseStatic>().ToArray() ?? new LoadCaseStatic[0];
            // Pairs each stair load with the first static case of its type; a missing case or a
            // load of zero or less skips the pair, and DeadLoad 4 with a dead case puts 4 along
            // every main profile and landing beam.
            foreach (var (pattern, load) in new[] { (cases.FirstOrDefault(c => c.CaseType == LoadCaseType.Dead), deadload), (cases.FirstOrDefault(c => c.CaseType == LoadCaseType.Live), liveload) })
                if (pattern != null && load > 0)
                    foreach (var beam in Beams.Concat(Sahanlık1).Concat(Sahanlık2))
                        Structure.Loads.AddLoad(beam, new YayılıLoadsFrame(pattern, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.User) { LoadValue1 = load, LoadValue2 = load, LoadDistance2 = 1 });
        }

    }
}
