/*
 * Builds and rebuilds a stair structure group from two points and a height `H`. `CreateStair`
 * stores `H` and then runs a fixed sequence of steps, ending with `createparts`, which adds the
 * sahanlık frames, the finite elements and the steel plates. Rebuilding, moving, copying and
 * finite element creation all go back through `CreateStair`, using either the current `P1`, `P2`
 * and `H` or copies of them transformed by a matrix. The steps share instance state
 * (`basamaklist`, `sahanlıklist`, `BasamakLines_Table`, `FirstBands`, `Sahanlık1Point`, `dir`,
 * `dirout`), so a change in one step can affect the later ones.
 */
using System.Collections.Generic;
using ZENTEZO.FiniteElements;

namespace ZENTEZO.Structures.StructureGroups.Stairs
{
    public partial class Stair : StructureGroups.StructureGroup
    {
        /// <summary>
        /// These keys are static, so all `Stair` instances share them; they are filled once by the
        /// static constructor.
        /// </summary>
        static int mainkey, sahanlıkfirst, sahanlıkend, basamakkey, steelplatekey;
        /// <summary>
        /// Runs once, before the type is first used, and resolves each key through
        /// `SKeyStore.GetKey`.
        /// </summary>
        static Stair()
        {
            mainkey = SKeyStore.GetKey(43612);
            sahanlıkfirst = SKeyStore.GetKey(43640);
            sahanlıkend = SKeyStore.GetKey(43670);
            basamakkey = SKeyStore.GetKey(43696);
            steelplatekey = SKeyStore.GetKey(43720);
        }
        /// <summary>
        /// Builds no geometry. `CreateCopy` and `CreateCopyProperties` use this constructor and
        /// fill in the instance afterwards.
        /// </summary>
        public Stair()
        {

        }
        /// <summary>
        /// Builds the whole stair at once, so an instance made this way is ready without further
        /// calls.
        /// </summary>
        public Stair(Graphics.Vector3d p1, Graphics.Vector3d p2, float h)
        {
            CreateStair(p1, p2, h);
        }
        /// <summary>
        /// Builds a preview stair at the origin with a transform offset of 3000 on Z. It runs from
        /// (0,0,0) to (3000,0,0) with h = 1500. 3D part visibility is forced on while the groups
        /// update and the calculation model is built. The previous flag is restored on both the
        /// success path and the exception path. Exceptions go to the environment handler and are
        /// not rethrown.
        /// </summary>
        internal override void CreateSampleElement()
        {
            SetSampleElementTransform(new Graphics.Vector3d(0, 0, 3000));
            CreateStair(new Graphics.Vector3d(), new Graphics.Vector3d(3000, 0, 0), 1500);
            bool old = ModelObjectsManager.Is3dPartsVisible;
            try
            {
                ModelObjectsManager.Is3dPartsVisible = true;
                UpdateStructureGroups();
                GetCalculationModel();
                ModelObjectsManager.Is3dPartsVisible = old;
            }
            catch (System.Exception ex)
            {
                Gui.ZentezoEnvironment.Exceptionhandler(ex);
                ModelObjectsManager.Is3dPartsVisible = old;
            }
        }
        /// <summary>
        /// Menü itemi tipi
        /// </summary>
        public override string MenuGroupType
        {
            get
            {
                // Looked up again on every get, so a change of `CurrentLanguage` is reflected the
                // next time the value is read.
                return Localization.ZENTEZOStrings.GetString(SKeyStore.GetKey(1502), Language.LocalizationManager.CurrentLanguage);
            }
        }
        /// <summary>
        /// When this is null, `SetRestraint` leaves the steps' restraints alone and copies nothing
        /// onto the extra node it creates.
        /// </summary>
        public FiniteElements.NodeRestraint BottomRestraint { get; set; }
        public FiniteElements.NodeRestraint TopRestraint { get; set; }
        /// <summary>
        /// Returns a four-point trapezoid contour named "BasamakSection". It is `bt` = 80 wide (y
        /// from +40 to −40) at z = 0 and narrows to `bb` = 5 wide (±2.5) at z =
        /// `basamakgeneişliği`. The points run p1 → p2 → p3 → p4 around the outline. For example, a
        /// width of 300 gives 80 at the base tapering to 5 at z = 300.
        /// </summary>
        private SectionDesigner.GeometricSection getbasamaksection(float basamakgeneişliği)
        {
            float bt = 80, bb = 5;
            SectionDesigner.SectionPoint p1 = new SectionDesigner.SectionPoint(
                new Graphics.Vector3d(0, bt / 2, 0), Graphics.Vector3d.Zero);
            SectionDesigner.SectionPoint p2 = new SectionDesigner.SectionPoint(
                new Graphics.Vector3d(0, bb / 2, basamakgeneişliği), new Graphics.Vector3d(0, 0, basamakgeneişliği));
            SectionDesigner.SectionPoint p3 = new SectionDesigner.SectionPoint(
                new Graphics.Vector3d(0, bb / -2, basamakgeneişliği), new Graphics.Vector3d(0, 0, basamakgeneişliği));
            SectionDesigner.SectionPoint p4 = new SectionDesigner.SectionPoint(
                new Graphics.Vector3d(0, bt / -2, 0), Graphics.Vector3d.Zero);
            SectionDesigner.SectionContainerContur con =
                new SectionDesigner.SectionContainerContur("BasamakSection", p1, p2, p3, p4);
            return con;
        }
        #region properties
        public float BaseLevel { get; set; }
        public float DeadLoad { get; set; }
        public float LiveLoad { get; set; }
        public float H { get; set; }
        /// <summary>
        /// Derived only from `L1`: it is true for any nonzero `L1`, and the setter discards the
        /// assigned value. `L2Visible` behaves the same way for `L2`.
        /// </summary>
        public bool L1Visible { get { return L1 != 0; } set { } }
        public float L1 { get; set; }
        public bool L2Visible { get { return L2 != 0; } set { } }
        public float L2 { get; set; }
        public float Witdh { get; set; }
        public float StepHeight { get; set; }
        public float FirstStepOfset { get; set; }
        public float LastStepOfset { get; set; }
        public FrameSections.SectionSelector BasamakSectionSelector { get; set; }
        public FrameSections.SectionSelector SectionSelector { get; set; }
        #endregion
        /// <summary>
        /// `H` is stored before any step runs, so every step sees the new height. `createparts` is
        /// deliberately last because it consumes the state set up by the earlier steps. Calling
        /// this again rebuilds the stair from the given points.
        /// </summary>
        public void CreateStair(Graphics.Vector3d p1, Graphics.Vector3d p2, float h)
        {
            H = h;
            CreateLines(p1, p2);
            CalculateBasamakLineInfo();
            CalculateBasamakInfo();
            CreateBasamakLine();
            CreateBasmakPoints();
            CreateSahanlıks();
            createparts();
        }

        /// <summary>
        /// Rebuilds from the current `P1`, `P2` and `H`, so any change to those values takes effect
        /// here.
        /// </summary>
        protected override void UpdateStructureGroupsInner()
        {
            CreateStair(P1, P2, H);
           
        }
        /// <summary>
        /// Appends the first sahanlık pair and then the end pair to `sahanlıklist`, in that order,
        /// after whatever the list already holds. Finite elements are created before the steel
        /// plates.
        /// </summary>
        private void createparts()
        {
            CreateFirstsahanlık(Sahanlık1Point, dirout, dir);

            Createendsahanlık(Sahanlık2Point, dirout, dir);
            CreateFiniteElements();
            CreateSteelPlates();
        }
        /// <summary>
        /// Creating finite elements means a full rebuild through `CreateStair`.
        /// </summary>
        public override void CreateFiniteElement()
        {
            CreateStair(P1, P2, H);
        }

        /// <summary>
        /// When `BottomRestraint` is set, each step gets either a copy of its local matrix (when
        /// `BasamakRestraint` is set) or a clone of the model base restraint. Next, an extra
        /// `Basamak` is built on the last step's second node, copying the first step's section and
        /// material. The three count checks are separate `if` statements, so each sees the count
        /// the previous one left. With exactly 2 translation restraints, none of them applies.
        /// </summary>
        private void SetRestraint()
        {
            if (BottomRestraint != null)
            {
                foreach (var item in basamaklist)
                {
                    if (BasamakRestraint)
                    {
                        NodeRestraint temp = new NodeRestraint(IsGlobal, BottomRestraint.LocalMatrice.Clone());
                        item.SetRestraint(temp);
                    }
                    else
                    {
                        NodeRestraint temp = ModelObjectsManager.BaseRestraint.Clone();
                        item.SetRestraint(temp);
                    }
                }
            }
            // Needs `basamaklist` to be non-empty. This part runs even when `BottomRestraint` is
            // null.
            Basamak sonbasamak = basamaklist[basamaklist.Count - 1];
            var sondugum = sonbasamak.Nodes[1];
            // The fallback translation restraints come from the nodes of the first frame in
            // `sahanlıklist`.
            var transylist = sahanlıklist[0].GetNodes();
            Basamak novabasamak = new Basamak(sondugum, new Graphics.Vector3d(0, 0, -2));
            novabasamak.Beam.Section = basamaklist[0].Beam.Section;
            novabasamak.Material = basamaklist[0].Material;
            sonbasamak.AddConnectedElement(novabasamak);

            // Only the translation directions restrained at the last step's node are copied from
            // BottomRestraint. Nothing is copied when BottomRestraint is null.
            var trnsy = sondugum.GetTranslationRestraints();
            // Each restrained direction index gets its own `NodeRestraint`, with only that
            // direction taken from `BottomRestraint`, applied one after another to the new node.
            foreach (int item in trnsy)
            {
                if (BottomRestraint == null)
                    break;
                FiniteElements.NodeRestraint nr = new NodeRestraint(IsGlobal);
                nr.SetRestraint(item, BottomRestraint.GetRestraint(item));
                novabasamak.Nodes[0].SetRestraints(nr);
            }
            // With a single translation restraint, the new node takes the sahanlık node's
            // translation restraints plus the base rotational restraints.
            if (novabasamak.Nodes[0].TranslationRestraintCount() == 1)
            {
                novabasamak.Nodes[0].SetRestraints(transylist[0].TranslationRestraintInfo);
                novabasamak.Nodes[0].SetRestraints(ModelObjectsManager.BaseRestraint.Rx, ModelObjectsManager.BaseRestraint.Ry, ModelObjectsManager.BaseRestraint.Rz);
            }
            // With no translation restraints, `greaterthenone` is called with 2 and the base
            // rotational restraints are added.
            if (novabasamak.Nodes[0].TranslationRestraintCount() == 0)
            {

                greaterthenone(novabasamak, transylist, 2);
                novabasamak.Nodes[0].SetRestraints(ModelObjectsManager.BaseRestraint.Rx, ModelObjectsManager.BaseRestraint.Ry, ModelObjectsManager.BaseRestraint.Rz);
            }
            // With more than two translation restraints, `greaterthenone` is called with 1 and no
            // rotations are set.
            if (novabasamak.Nodes[0].TranslationRestraintCount() > 2)
            {
                greaterthenone(novabasamak, transylist, 1);

            }
        }
        /// <summary>
        /// The plates are offset by `thickness` = 15 along global Y only, whatever direction the
        /// stair runs.
        /// </summary>
        private void CreateSteelPlates()
        {
            float thickness = 15;
            Basamak fbasamak = BasamakLines_Table[0][0, 0];
            Graphics.Vector3d oldpoint = fbasamak.Nodes[1].Location - new Graphics.Vector3d(0, thickness, 0);
            for (int i = 0; i < FirstBands[0]; i++)
            {
                Graphics.Vector3d point1 = BasamakLines_Table[0][i, 0].Nodes[1].Location -
                     new Graphics.Vector3d(0, thickness, 0);

                Graphics.Vector3d point2 = BasamakLines_Table[0][i, 0].Nodes[0].Location -
                     new Graphics.Vector3d(0, thickness, 0);

                SteelPlate sp = new SteelPlate(point2, point1, oldpoint, oldpoint);
                sp.CreateFiniteElement();
                sp.IsVisibleFiniteElementOnTheScene = false;
                Structure.AddStructureGroup(sp);
                sp = new SteelPlate(oldpoint, point1, point2, point2);
                sp.CreateFiniteElement();
                sp.IsVisibleFiniteElementOnTheScene = false;
                Structure.AddStructureGroup(sp);
                // The next pair of plates starts from this step's node 0, shifted the same −15 on
                // Y.
                oldpoint = BasamakLines_Table[0][i, 0].Nodes[0].Location + new Graphics.Vector3d(0, -thickness, 0);
            }

            // Takes the last used row (`FirstBands[last]` − 1) of the last line, column 0. This
            // requires that band to have at least one row.
            Basamak son = BasamakLines_Table[FirstBands.Length - 1][FirstBands[FirstBands.Length - 1] - 1, 0];

            // These two plates join that step to `Sahanlık1Point`: one shifted +15 on Y and the
            // other −15, one on each side.
            SteelPlate spp = new SteelPlate
                (son.Nodes[1].Location + new Graphics.Vector3d(0, thickness, 0),
                son.Nodes[0].Location + new Graphics.Vector3d(0, thickness, 0),
                Sahanlık1Point + new Graphics.Vector3d(0, thickness, 0), Sahanlık1Point + new Graphics.Vector3d(0, thickness, 0));
            spp.CreateFiniteElement();
            spp.IsVisibleFiniteElementOnTheScene = false;
            Structure.AddStructureGroup(spp);
            SteelPlate sppp = new SteelPlate
                (son.Nodes[1].Location - new Graphics.Vector3d(0, thickness, 0),
                son.Nodes[0].Location - new Graphics.Vector3d(0, thickness, 0),
                Sahanlık1Point - new Graphics.Vector3d(0, thickness, 0), Sahanlık1Point - new Graphics.Vector3d(0, thickness, 0));
            sppp.CreateFiniteElement();
            sppp.IsVisibleFiniteElementOnTheScene = false;
            Structure.AddStructureGroup(sppp);
        }
        /// <summary>
        /// Both frames align to the same plane, the first to the left and the second to the right,
        /// and each alignment is applied immediately.
        /// </summary>
        private void AlingMainFrames(StructureElements.Frames.Frame frameleft, StructureElements.Frames.Frame framerigh, Graphics.PlaneD alingplane)
        {
            frameleft.Align = new FrameAlingers.CurvatureAlingment_Rft(alingplane, FrameAlingers.AlingmentDirection.Left, true);

            frameleft.Align.ApplyAlignToFrame();

            framerigh.Align = new FrameAlingers.CurvatureAlingment_Rft(alingplane, FrameAlingers.AlingmentDirection.Right, true);
            framerigh.Align.ApplyAlignToFrame();
        }
        private void createbasamak(StructureElements.Frames.Frame beam1, StructureElements.Frames.Frame beam2)
        {

            basamaklist = new List<Basamak>();

            Graphics.Vector3d dirup = new Graphics.Vector3d(0, 0, 1);
            // Half the Z of node 0 in the first row of the last line. For example, Z = 3000 gives
            // `hupper` = 1500.
            float hupper = BasamakLines_Table[BasamakLines_Table.Length - 1][0, 0].Nodes[0].Z / 2;

            AlingMainFrames(beam1, beam2, new Graphics.PlaneD(dirup, dirup, dirup, new Graphics.Vector3d(0, 0, hupper)));

            for (int i = 0; i < BasamakLines_Table.Length; i++)
            {
                for (int h = 0; h < FirstBands[i]; h++)
                {
                    if (i == 0)
                    {
                        if (h > 0)
                        {
                            CreatePlates(BasamakLines_Table[i], h, beam1, beam2);
                        }
                        else
                        {
                            Basamak bsm = BasamakLines_Table[i][h, 0];
                            bsm.IsEmbeded = true;
                            bsm.Material = BasamakSectionSelector.Material;
                            // The section is cloned, so each step owns its own section object.
                            bsm.Beam.Section = (SectionDesigner.GeometricSection)BasamakSectionSelector.Section.Clone();
                            AlingmentParameter[] aps = bsm.Align.GetAlingInfos(false);
                            aps[0].To = beam1;
                            aps[1].To = beam2;
                            bsm.Align.AlingParameters = aps;
                        }
                    }
                    else
                    {
                        if (h > 0)
                        {
                            CreatePlates(BasamakLines_Table[i], h, BasamakLines_Table[i - 1][BasamakLines_Table[i - 1].Length - 1, 0], BasamakLines_Table[i - 1][BasamakLines_Table[i - 1].Length - 1, 1]);
                        }
                        else
                        {
                            Basamak bsm = BasamakLines_Table[i][h, 0];
                            bsm.IsEmbeded = true;
                            bsm.Material = BasamakSectionSelector.Material;
                            bsm.Beam.Section = (SectionDesigner.GeometricSection)BasamakSectionSelector.Section.Clone();
                            AlingmentParameter[] aps = bsm.Align.GetAlingInfos(false);
                            // A row-0 step on a later line aligns from its `Up1`/`Up2` points onto
                            // the Up plane of both columns of the previous line's last row.
                            aps[0].To = BasamakLines_Table[i - 1][BasamakLines_Table[i - 1].Length - 1, 0];
                            aps[0].From = Basamak.AlingPoints.Up1;
                            aps[0].ToPlaneInfo = PlaneInfo.Up;
                            aps[1].To = BasamakLines_Table[i - 1][BasamakLines_Table[i - 1].Length - 1, 1];
                            aps[1].From = Basamak.AlingPoints.Up2;
                            aps[1].ToPlaneInfo = PlaneInfo.Up;
                            bsm.Align.AlingParameters = aps;
                        }
                    }
                }
                // All rows in the line, not just the first `FirstBands[i]`, are added to the list,
                // column 0 before column 1, row by row.
                for (int h = 0; h < BasamakLines_Table[i].Count; h++)
                {
                    basamaklist.Add(BasamakLines_Table[i][h, 0]);
                    basamaklist.Add(BasamakLines_Table[i][h, 1]);
                }
            }
            // Any structure group whose `KeyID` matches either beam has all of its connected
            // elements removed.
            foreach (var item in Structure.StructureGroups)
            {
                if (item.KeyID == beam1.KeyID)
                {
                    item.RemoveAllConnectedElements();
                }
                if (item.KeyID == beam2.KeyID)
                {
                    item.RemoveAllConnectedElements();
                }
            }
        }
        /// <summary>
        /// `point` is `stairfirst` moved by `dirout` × `H`, and `left`/`right` are offset from it
        /// by ±`dir` × (`StepWidth` + `FirstStepOfset`). For example, with `dir` = (1,0,0),
        /// `StepWidth` 1000 and offset 200, the points sit at `point` ± (1200,0,0). Each of them is
        /// then moved to where a vertical line through it meets the plane. Two frames are added to
        /// `sahanlıklist`: `left`→`point` and `point`→`right`.
        /// </summary>
        private void CreateFirstsahanlık(Graphics.Vector3d stairfirst, Graphics.Vector3d dirout, Graphics.Vector3d dir)
        {

            Graphics.Vector3d left = stairfirst + dirout * H + dir * (StepWidth + FirstStepOfset),
                right = stairfirst + dirout * H - dir * (StepWidth + FirstStepOfset),
                dirup1 = new Graphics.Vector3d(0, 0, 1),
                point = stairfirst + dirout * H;

            Graphics.PlaneD plane = new Graphics.PlaneD(stairfirst + dirout * H, stairfirst + dirout * H + dir * (StepWidth + FirstStepOfset), dirup1);
            plane.IntersectLine(left - dirup1, left + dirup1, out left);
            plane.IntersectLine(right - dirup1, right + dirup1, out right);

            sahanlıklist.Add(new StructureElements.Frames.Frame(left, point, FrameSections.SectionSelector.SampleSelectorSquarBig));
            sahanlıklist.Add(new StructureElements.Frames.Frame(point, right, FrameSections.SectionSelector.SampleSelectorSquarBig));
        }
        /// <summary>
        /// Same construction as the first sahanlık, but at `stairend` and using `LastStepOfset`.
        /// </summary>
        private void Createendsahanlık(Graphics.Vector3d stairend, Graphics.Vector3d dirout, Graphics.Vector3d dir)
        {
            Graphics.Vector3d left = stairend + dirout * H + dir * (StepWidth + LastStepOfset),
                  right = stairend + dirout * H - dir * (StepWidth + LastStepOfset),
                  dirup1 = new Graphics.Vector3d(0, 0, 1),
                  point = stairend + dirout * H;

            Graphics.PlaneD plane = new Graphics.PlaneD(stairend + dirout * H, stairend + dirout * H + dir * (StepWidth + LastStepOfset), dirup1);
            plane.IntersectLine(left - dirup1, left + dirup1, out left);
            plane.IntersectLine(right - dirup1, right + dirup1, out right);

            sahanlıklist.Add(new StructureElements.Frames.Frame(left, point, FrameSections.SectionSelector.SampleSelectorSquarBig));
            sahanlıklist.Add(new StructureElements.Frames.Frame(point, right, FrameSections.SectionSelector.SampleSelectorSquarBig));
        }
        /// <summary>
        /// `P1` and `P2` are cloned before `Transform` so this stair's points stay unchanged. The
        /// new stair is built from the transformed points and this `H` only.
        /// </summary>
        public override StructureGroup CreateCopy(CopyOperations.CopyData data)
        {
            Stair str = new Stair();
            Graphics.Vector3d p1 = P1.Clone();
            Graphics.Vector3d p2 = P2.Clone();
            Graphics.Vector3d.Transform(ref p1, data.Matrix);
            Graphics.Vector3d.Transform(ref p2, data.Matrix);
            str.CreateStair(p1, p2, H);
            return str;
        }
        /// <summary>
        /// Copies the listed settings without calling `CreateStair`, so the copy has no geometry
        /// until it is built.
        /// </summary>
        public override StructureGroup CreateCopyProperties()
        {
            Stair xx = new Stair();
            xx.ReferancePoint = ReferancePoint;
            xx.DeadLoad = DeadLoad;
            xx.LiveLoad = LiveLoad;
            xx.BaseLevel = BaseLevel;
            xx.L1 = L1;
            xx.L2 = L2;
            xx.H = H;
            xx.Witdh = Witdh;
            xx.LengthSegment = LengthSegment;
            xx.StepWidth = StepWidth;
            xx.StepHeight = StepHeight;
            xx.FirstStepOfset = FirstStepOfset;
            xx.LastStepOfset = LastStepOfset;
            return xx;
        }
        /// <summary>
        /// Transforms clones of `P1` and `P2` and rebuilds, then updates the groups. The alignment
        /// checks run last, so they work on the freshly built `basamaklist`.
        /// </summary>
        public override void Move(CopyOperations.CopyData data)
        {
            Graphics.Vector3d p1 = P1.Clone();
            Graphics.Vector3d p2 = P2.Clone();
            Graphics.Vector3d.Transform(ref p1, data.Matrix);
            Graphics.Vector3d.Transform(ref p2, data.Matrix);

            CreateStair(p1, p2, H);
            UpdateStructureGroups();
            foreach (var item in basamaklist)
            {
                item.Align.CheckAligmentStatus(false);
            }
        }
        /// <summary>
        /// A new info object is made on each access from the current `P1`, `P2` and `H`.
        /// </summary>
        public override ZENTEZO.Structures.MoveInfo MoveInfo =>
                            new MoveCalculateStairInfo(P1, P2, H);
    }
}
