/*
 * Builds and places a gusset plate that joins one or two chord frames to brace frames ("subs",
 * held in asal and optionally the other frame of MainPlate). CreateInner is the entry point: with
 * no chord it uses the points of a curve description, otherwise it runs FindFrames, FindAxis and
 * CreatePlatePoints, which set the plate's axes, Position and 2D outline from the members, edge
 * offsets, margins and side angles. If there is a second chord, the outline is clipped against
 * that chord's face. FindPosition and its helpers compute a separate placement from mainaxes, the
 * ExtendPlateFarBound option and the weld lengths, and they read the mainaxes and mainframe fields
 * that the axis methods write. CreateCopy clones through CopyData when the gusset has a
 * ConnectionElement father, and otherwise rebuilds it from the chords and subs.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Collections.Generic;
using System.Linq;
using Point = ZENTEZO.Graphics.Vector3d;

namespace ZENTEZO.Structures.Connections.ConnectionParts.BraceGussets
{
    public partial class BraceGusset : PartPlate
    {
        /// <summary>
        /// Empty gusset used by CreateCopy, which fills it through Copy; it has no chord, so
        /// CreateInner takes the template-outline path until a chord is set.
        /// </summary>
        internal BraceGusset() { }
        /// <summary>
        /// The first chord becomes Chord1; ElementAtOrDefault leaves Chord2 null when only one
        /// chord is given, and then CreatePlatePoints does no face clipping.
        /// </summary>
        public BraceGusset(Frame[] chords, Frame[] subs, Frame[] subs2 = null)
        {
            if (chords.Count() == 0)
            {
                throw new Exception("Chord Frame count zero");
            }

            Chord1 = chords[0];
            Chord2 = chords.ElementAtOrDefault(1);
            asal = subs;
        }

        #region Properties

        /// <summary>
        /// offset of chord
        /// </summary>
        public float Chord1Ofset { get; set; } = 0f;

        public float Chord2Ofset { get; set; } = 0f;

        /// <summary>
        /// Single-chord form: Chord2 stays null and MainPlate stays null, so GetSubs returns just
        /// the frames in subs.
        /// </summary>
        public BraceGusset(Frame chord, Frame[] subs, Frame[] subs2 = null)
        {
            if (chord == null)
            {
                throw new Exception("Chord Frame is null");
            }

            Chord1 = chord;
            asal = subs;
        }

        /// <summary>
        /// With a main plate, FindFrames sets mainframe to the plate's frame other than the chord,
        /// and GetSubs lists that frame before the subs.
        /// </summary>
        public BraceGusset(Frame chord, PartPlate plate, Frame[] subs)
        {
            if (chord == null)
            {
                throw new Exception("Chord Frame is null");
            }

            Chord1 = chord;
            MainPlate = plate;
            asal = subs;
        }

        /// <summary>
        /// use this because IsMainPlate can be changed after id set id
        /// </summary>
        public PartPlate MainPlate { get; set; } = null;

        /// <summary>
        /// from asal middle to edge, means the brace is eccentric
        /// </summary>
        public float BLeft { get; set; } = 0f;

        /// <summary>
        /// from middle of asal, means the brace is eccentric
        /// </summary>
        public float BRight { get; set; } = 0;



        /// <summary>
        /// distance between brace end and brace surface
        /// </summary>
        public float Hofset { get; set; } = 0f;

        /// <summary>
        /// Gets the head to head lenght
        /// </summary>
        public float FrameLenght { get; set; } = 0f;



        /// <summary>
        /// get weld lenght on that frame
        /// </summary>
        public float GetFrameWeldLength(Frame fr)
        {
            // Multiplier for the rounded-plate deduction in the unforced branch below.
            var platefaceendway = 2;

            var d = fr.GetHoleDiameter();
            var veloffest = this.EdgeOfsetEnd - fr.GetWebRightOrTopOffset();

            // The surface ray is taken this far off the plate face; for example, a 20 mm hole, a
            // 10 mm out-of-plane offset and a 5 mm web half thickness give 10 + 10 - 5 = 15 mm.
            float sideoffset = d / 2 + this.OutOfPlaneOfset - fr.GetWebHalfThickness();

            // With a forced end angle, the length is measured from where the offset surface line
            // meets the frame's side line to that line's midpoint, less half the hole diameter.
            if (this.IsForceEndAngle)
            {
                RayD surfaceray;

                if (this.MainPlate != null)
                {
                    // A main plate supplies its own surface; otherwise the gusset's own surface
                    // plane is used.
                    surfaceray = this.MainPlate.GetSurfaceRay(sideoffset, true);
                }
                else
                {
                    surfaceray = this.surface.ToPlane().GetRay(sideoffset);
                }

                var vert = fr.GetRightVert2(veloffest);

                var r = surfaceray.Intersect(vert, false);

                var len = r.Point.DistanceTo(vert.Mid) - (d / 2);

                return (float)len;
            }
            else
            {
                // IsArounded scales the deduction: with a value of 1 it is 1 * 3 * 2 = 6 mm, so an
                // end offset of 50 mm gives 44 mm; with 0 nothing is taken off.
                var around = Plate.IsArounded;
                var add = around * 3 * platefaceendway * Units.mm;

                return veloffest - add;
            }
        }

        public float BottomOfset { get; set; } = 0f;

        /// <summary>
        /// creamda sat/sag acilari koyarken bu gecerli old.
        /// </summary>
        public bool IsForceStartAngle { get; set; } = true;

        /// <summary>
        /// creamda sat/sag acilari koyarken bu gecerli old.
        /// </summary>
        public bool IsForceEndAngle { get; set; } = true;

        /// <summary>
        /// asal brace sat/sag acilari (asalin yatayla yaptigi aci)
        /// brace gussetplate gene.plan, page 28, description 3
        /// </summary>
        public float StartSideAngle { get; set; } = 0f;

        public float EndSideAngle { get; set; } = 0f;

        /// <summary>
        /// IsForceStartAngle=true, StartAngle=60, EdgeOfsetStart girilirse, Angle60lik soldaki line hesaplanır. (manuel setlenir) le.
        /// IsForceEndAngle=true,  EndAngle=30, EdgeOfsetEnd girilirse, Angle30dik sagdaki line hesaplanır. (manuel setlenir) re.
        /// BottomOfset girilirse, left ve right edge degistirilir (manuel setlenir)
        /// planın hangi tarafı ölçülüyorsa orayı değiştirmeliyiz, (mentegesini) yer.
        /// forks.. hatalı datayla karsilasirsa akıllı duruyor
        /// brace gussetplate gene.plan, page 28 description 4
        /// </summary>
        public float EdgeOfsetStart { get; set; } = 0f;
        /// <summary>
        /// Used as the end-side margin m2 in CreatePlatePoints, and as an added length in
        /// GetFrameWeldLength and FindPosition.
        /// </summary>
        public float EdgeOfsetEnd { get; set; } = 0f;

        /// <summary>
        /// burasi mentege
        /// only 1 main frame and 1 sub frame and main frame has IsMainPlate True
        /// brace gussetplate gene.plan, page 28 side 3
        /// </summary>
        public float EdgeOfsetInner { get; set; } = 0f;

        /// <summary>
        /// out of plane offset. brace gene.plan, page 28, description 5
        /// by default, it is offsetted  die positive value from master frame's vert points
        /// </summary>
        public float OutOfPlaneOfset { get; set; } = 0f;

        public bool IsChangeDirOutofPlaneOfset { get; set; } = true;

        /// <summary>
        /// Brace frames of the joint; GetSubs appends them after MainPlate's other frame, and
        /// FindAxis_Twomain and findtwomainray index them from 0.
        /// </summary>
        public Frame[] asal { get; set; }

        #endregion



        private void setup()
        {
        }

        public GussetShapeType GussetShape { get; set; }

        protected override void CreateInner()
        {
            // A gusset on no chord is a template gusset: its outline is its curve's points.
            if (Chord1 == null)
            {
                // A null description yields an empty outline; each System.Numerics point is copied
                // into a Vector2d.
                SetPlatePoints((GussetCurveDescription?.Points ?? new List<System.Numerics.Vector2>()).Select(p => new Vector2d(p.X, p.Y)).ToArray());
                return;
            }
            /*
                EdgeOfsetInneri assign kısmına denk gelirse bazı değerleri
                otomatik oluşturuyoruz her zaman.
            */
            FindFrames();
            // FindAxis needs MainPlate and the subs in place; FindFrames only presets mainframe,
            // which the next lines overwrite with GetMainFrame.
            FindAxis();
            CreatePlatePoints();

            this.mainframe = this.GetMainFrame();

            // Called again here, after mainframe is set; CreatePlatePoints has already called it
            // once before building the outline.
            HelperX.WorkWithFramesAnglesAndEdgeoffsets(this);
        }

        protected override void UpdateInner()
        {
        }

        protected virtual void CreatePlatePoints()
        {
            // The plate lies in the plane of the chord and its subs: X along the chord, Y from the
            // chord's face towards the subs, Position on the face under the first sub's node. Each
            // sub's top edge runs across it BracePosition + FrameLenght + 2 weld lengths past the
            // face, its sides' margins (edge offset + side top distance) beyond the sub; the outer
            // sides go down to the face at the side angles (forced) or along the outer subs.
            // The edge offsets fitted to the members first, so each making gives one outline.
            HelperX.WorkWithFramesAnglesAndEdgeoffsets(this);
            // A member along the chord crosses no face of it: it gets no gusset.
            var c = Chord1.DirectionX.Normalize();
            // Distinct drops a frame that appears both as MainPlate's other frame and in asal; a
            // cross product shorter than 1e-6 marks a sub parallel to the chord.
            var subs = GetSubs().Distinct().Where(f => f.DirectionX.Normalize().Cross(c).Length > 1e-6).ToArray();
            if (subs.Length == 0)
            {
                // An empty point array still replaces any previous outline.
                SetPlatePoints(new Vector2d[0]);
                return;
            }
            var chordray = new RayD(Chord1.DrawStart, c);
            // The node is the point that Intersect gives for the chord line and the sub's axis
            // line, so a sub's node lies on the chord axis.
            Vector3d NodeOf(Frame f) => chordray.Intersect(new RayD(f.DrawStart, f.DirectionX), false).Point;
            var node = NodeOf(subs[0]);
            // n is taken square to the chord and to the first sub's direction from its node, so t
            // = n × c points from the chord towards that sub, and c, t and n form a unit
            // right-handed set.
            var n = c.Cross(Far(subs[0], node) - node).Normalize();
            var t = n.Cross(c);
            // hc is the chord's half depth along t, projected from its section width and height;
            // for example, with t along DirectionY and a width of 200 it is 100.
            var hc = Math.Abs(t.Dot(Chord1.DirectionY)) * Chord1.Width / 2 + Math.Abs(t.Dot(Chord1.DirectionZ)) * Chord1.Height / 2;
            MainDirection = c;
            TopDirection = t;
            Normal = n;
            Position = node + t * hc + n * OutOfPlaneOfset;
            // Null interval and side distances count as zero; for example, EdgeOfsetStart 20 and
            // FirstSideTopDistance 30 give m1 = 50.
            var gap = BracePositionInterval?.ToMilliMeter() ?? 0;
            var m1 = EdgeOfsetStart + (FirstSideTopDistance?.ToMilliMeter() ?? 0);
            var m2 = EdgeOfsetEnd + (SecondSideTopDistance?.ToMilliMeter() ?? 0);
            var tops = new List<Vector2d>();
            double a1 = 0, a2 = 0;
            // From the start side (largest angle to X) to the end side.
            foreach (var f in subs.OrderByDescending(f => Math.Atan2((Far(f, NodeOf(f)) - NodeOf(f)).Dot(t), (Far(f, NodeOf(f)) - NodeOf(f)).Dot(c))))
            {
                var nodef = NodeOf(f);
                var d = Far(f, nodef) - nodef;
                // u is the sub's unit direction in plate axes (X along c, Y along t); the steps
                // below divide by u.Y.
                var u = new Vector2d(d.Dot(c), d.Dot(t)).Normalize();
                var p = n.Cross(d).Normalize();
                // wb is the sub's half width across its own axis within the plate plane.
                var wb = Math.Abs(p.Dot(f.DirectionY)) * f.Width / 2 + Math.Abs(p.Dot(f.DirectionZ)) * f.Height / 2;
                // This is where the sub's axis crosses the face line Y = 0; with u = (0.6, 0.8)
                // and hc = 100, it lies 75 past the node.
                var onface = new Vector2d((nodef - node).Dot(c) + u.X / u.Y * hc, 0);
                // Far enough along the sub that neither top corner falls below the face.
                var a = onface + u * Math.Max(gap + FrameLenght + 2 * f.GetWeldLenght(), (wb + (u.X < 0 ? m1 : m2)) * Math.Abs(u.X) / u.Y);
                var side = new Vector2d(-u.Y, u.X);
                // Each sub adds its start-side corner and then its end-side corner, so tops runs
                // from the start side to the end side across the sorted subs.
                tops.Add(a + side * (wb + m1));
                tops.Add(a - side * (wb + m2));
                // a2 ends as the last sub's angle; the Count == 2 test is true only after the
                // first sub, so a1 keeps that sub's angle.
                a2 = Math.Atan2(u.Y, u.X);
                if (tops.Count == 2)
                    a1 = a2;
            }
            // A forced angle overrides the sub's own angle only when it is positive; it is given
            // in degrees.
            if (IsForceStartAngle && StartSideAngle > 0)
                a1 = StartSideAngle * Math.PI / 180;
            if (IsForceEndAngle && EndSideAngle > 0)
                a2 = EndSideAngle * Math.PI / 180;
            var tl = tops[0];
            var tr = tops[tops.Count - 1];
            // A side whose top corner stands on the face has no foot of its own.
            var points = new List<Vector2d>();
            // The foot is reached by going down to Y = 0 at angle a1. For example, with a top
            // corner at (-100, 150) and a1 = 60°, the foot is at X = -100 - 150/1.732 ≈ -186.6.
            if (tl.Y > 1e-6)
                points.Add(new Vector2d(tl.X - tl.Y / Math.Tan(a1), 0));
            // The outline runs foot, top corners and foot, and it closes along the chord face from
            // the last point back to the first.
            points.AddRange(tops);
            if (tr.Y > 1e-6)
                points.Add(new Vector2d(tr.X - tr.Y / Math.Tan(a2), 0));
            // A second chord (the other main member of a two-frame joint) bounds the plate at its
            // face towards the subs: the outline is cut along that face.
            if (Chord2 != null)
                points = ClipAtFace(points, Chord2, c, t, tops[0]);
            SetPlatePoints(points.ToArray());
        }

        /// <summary>
        /// The outline (in the plate's axes, X along c, Y along t from Position) cut along the
        /// chord's face on the side of the inside point: the chord's section half extent, square
        /// to its axis in the plate's plane, off its axis.
        /// </summary>
        List<Vector2d> ClipAtFace(List<Vector2d> points, Frame chord, Vector3d c, Vector3d t, Vector2d inside)
        {
            var axis = chord.DirectionX.Normalize();
            // d is the second chord's axis projected into the plate. A chord square to the plate
            // projects to nearly zero length, and then the outline is returned unchanged.
            var d = new Vector2d(axis.Dot(c), axis.Dot(t));
            if (d.Length < 1e-9)
                return points;
            var a = new Vector2d((chord.DrawStart - Position).Dot(c), (chord.DrawStart - Position).Dot(t));
            // m is the in-plane unit normal to that axis, flipped so that it points towards the
            // inside point.
            var m = new Vector2d(-d.Y, d.X).Normalize();
            if ((inside.X - a.X) * m.X + (inside.Y - a.Y) * m.Y < 0)
                m = -m;
            var m3 = c * m.X + t * m.Y;
            // h is HalfExtent's value for m3, taken as the face's offset from the axis; the side
            // function is positive inside the face, zero on it and negative beyond it.
            var h = chord.HalfExtent(m3);
            double side(Vector2d p) => (p.X - a.X) * m.X + (p.Y - a.Y) * m.Y - h;
            // Where both feet fall beyond the face (a brace at a shallow angle to it), the side
            // farther off it goes square down to the first chord's face: the outline is closed
            // along both faces.
            var last = points.Count - 1;
            if (side(points[0]) < 0 && side(points[last]) < 0)
            {
                // The top corner deeper inside (larger side value) is chosen, and on a tie the
                // start side is chosen; its foot moves to Y = 0 directly under it.
                var (foot, top) = side(points[1]) >= side(points[last - 1]) ? (0, 1) : (last, last - 1);
                points[foot] = new Vector2d(points[top].X, 0);
            }
            // Where both fall short of it (a brace steep to it), the nearer foot goes on along the
            // first chord's face to it, then up it as far as square across from its top.
            else if (side(points[0]) > 0 && side(points[last]) > 0 && Math.Abs(m.X) > 1e-9)
            {
                // The foot with the smaller side value is chosen, and on a tie the start foot.
                // Moving along the first face changes side by m.X per unit X, so the slide of
                // side/m.X lands the corner on Chord2's face.
                var (foot, top) = side(points[0]) <= side(points[last]) ? (0, 1) : (last, last - 1);
                var corner = points[foot] - new Vector2d(side(points[foot]) / m.X, 0);
                points[foot] = points[top] - m * side(points[top]);
                // Inserting at index 0 or appending keeps the outline order: the corner on both
                // faces, then the point square across from the top, then the top.
                points.Insert(foot == 0 ? 0 : points.Count, corner);
            }
            var clipped = new List<Vector2d>();
            for (int i = 0; i < points.Count; i++)
            {
                // The modulo wraps the last edge back to the first point, so the closing edge is
                // also clipped.
                Vector2d p = points[i], q = points[(i + 1) % points.Count];
                double sp = side(p), sq = side(q);
                if (sp >= 0)
                    clipped.Add(p);
                if (sp * sq < 0)
                    clipped.Add(p + (q - p) * (sp / (sp - sq)));
            }
            return clipped;
        }

        /// <summary>
        /// The end of the frame farther from the point.
        /// </summary>
        static Vector3d Far(Frame frame, Vector3d point)
        {
            // On equal distances DrawEnd is returned.
            return frame.DrawStart.DistanceTo(point) > frame.DrawEnd.DistanceTo(point) ? frame.DrawStart : frame.DrawEnd;
        }

        private void FindFrames()
        {
            if (this.MainPlate != null)
            {
                // Without a main plate, mainframe keeps whatever value it already holds.
                this.mainframe = this.MainPlate.GetOtherFrame(this.Chord1);
            }
        }

        private void FindAxis()
        {
            // ma is 0 when no axis matches. It becomes 1 when a non-null axis in AxsisCollection
            // is parallel to a sub within 40 mm, and 2 when one is parallel to Chord1.
            int ma = 0;

            foreach (var axs in AxsisCollection)
            {
                if (axs == null)
                    continue;

                double dist = 40 * Units.mm;

                foreach (var subframe in this.GetSubs())
                {
                    // The sub test runs only while ma is still 0. The chord test runs for each sub
                    // pair, so a chord-parallel axis raises ma to 2 whatever came before, but only
                    // if there is at least one sub.
                    if (ma == 0)
                    {
                        if (axs.IsParallelToLine(subframe.HeadTail) == true)
                        {
                            if (axs.ShortestDistance(subframe.HeadTail) < dist)
                            {
                                ma = 1;
                            }
                        }
                    }

                    if (ma < 2)
                    {
                        if (axs.IsParallelToLine(this.Chord1.HeadTail) == true)
                        {
                            ma = 2;
                        }
                    }
                }
            }

            if (ma == 0)
            {
                mainaxes = new RayD[2];
                // This branch indexes GetSubs()[1], so it expects at least two subs.
                mainaxes[0] = GetAsalRay(this.GetSubs()[0]);
                mainaxes[1] = GetAsalRay(this.GetSubs()[1]);
            }
            else if (ma == 1)
            {
                // FindAxis_Onemain fills mainaxes from MainPlate, which must be set; the second
                // ray is then replaced by one taken from MainPlate's other frame.
                FindAxis_Onemain();
                mainaxes[1] = GetAsalRay(this.MainPlate.GetOtherFrame());
            }
            else if (ma == 2)
            {
                FindAxis_Twomain();
            }
            else
            {
                throw new Exception();
            }
        }

        private bool isexistsamedirectionforsub()
        {
            // The check uses a tolerance of 0.001 against MainPlate and Chord1.
            if (HelperX.IsExistsAsserialDirableBraceWithPlate(this.MainPlate, this.Chord1, 0.001) == true)
            {
                return true;
            }

            return false;
        }

        public bool IsRotatePlate { get; set; } = false;

        private bool FindAxis_Onemain()
        {
            //is slab clip
            IsRotatePlate = isexistsamedirectionforsub();

            FindAxis_Onemain_framepipe();

            // The first axis is replaced by the edge through the first two vertices of the web sub
            // plate, overriding the value the face axes gave it.
            mainaxes[0] = RayD.FromPoints(this.GetWebSubPlate().vertices[0], this.GetWebSubPlate().vertices[1]);

            if (this.IsRotatePlate == true)
            {
                // For a rotated plate, the first axis turns 90 degrees about a perpendicular of
                // its own direction through the chord's origin.
                mainaxes[0].Rotate(90, new Vecd(mainaxes[0].Direction).GetPerpendicular(), new Vecd(Chord1.ToGlobalAxes.GetOrigin()));
            }

            // Returns true on every path that does not throw.
            return true;
        }

        private void FindAxis_Onemain_framepipe()
        {
            var pl = this.MainPlate;

            mainaxes = pl.GetAxes_PlateFaceWithChord(Chord1, this.asal);

            for (int i = 0; i < mainaxes.Length; i++)
            {
                // Each face axis is reversed, so these directions point the other way from what
                // GetAxes_PlateFaceWithChord returns.
                mainaxes[i].Direction = mainaxes[i].Direction.GetInversed();
            }
        }

        private void FindAxis_Twomain()
        {
            mainaxes = new RayD[2];

            // A temporary plate between MainPlate's other frame and Chord1 supplies the second
            // axis.
            var pm = new Plate(this.MainPlate.GetOtherFrame(this.Chord1), this.Chord1);

            mainaxes[1] = pm.GetAxes_PlateFaceWithChord(this.Chord1, this.asal)[0];

            var pl = this.GetPlatesWithAsal()[0].Item3;

            var f = pl.GetOtherFrame();

            mainaxes[0] = pl.GetAxes_PlateFaceWithChord(f, this.asal)[0];
            // The first axis is rebuilt to run from the first asal's ray position to the position
            // of the face axis of the first plate found with the asal frames.
            mainaxes[0] = RayD.FromPoints(GetAsalRay(this.asal[0]).Position, mainaxes[0].Position);
        }

        public RayD GetAsalRay(Frame asalframe)
        {
            // Two WebSubPlate objects are built on the same frame, one for each vertex; the ray
            // runs from vertex 0 to vertex 1.
            return RayD.FromPoints(new WebSubPlate(asalframe).vertices[0], new WebSubPlate(asalframe).vertices[1]);
        }

        private void findtwomainray(out RayD ray1, out RayD ray2)
        {
            ray1 = RayD.FromPoints(this.asal[0].HeadPoint, this.asal[0].TailPoint);

            if (1 == this.asal.Count())
            {
                // With a single asal frame, the second ray joins the ToDebugTil positions of its
                // web ray and its head-to-tail ray.
                ray2 = RayD.FromPoints(GetAsalRay(this.asal[0]).ToDebugTil().Position,
                    ray1.ToDebugTil().Position);
            }
            else
            {
                ray2 = RayD.FromPoints(this.asal[1].HeadPoint, this.asal[1].TailPoint);
            }
        }

        public virtual void FindPosition()
        {
            var main = GetMainFrame();
            this.mainframe = main;
            if (main == null)
                throw new Exception();

            // A single axis with zero direction puts the gusset at the origin and skips the rest.
            if (this.mainaxes.Count() == 1)
            {
                if (this.mainaxes[0].Direction == Vector3d.Zero)
                {
                    position = Vector3d.Zero;
                    return;
                }
            }

            // For example, an out-of-plane offset of 10 and a weld of 6 give -10 - 12 - 60 = -82
            // mm; halfframeweldlength halves this to -41, and framethickness replaces it with
            // -1.45 times the outer diameter.
            var miny = -OutOfPlaneOfset - 2 * main.GetWeldLenght() - 60 * Units.mm;

            if (this.ExtendPlateFarBound == BracePlateExtendOption.halfframeweldlength)
            {
                miny /= 2;
            }
            else if (this.ExtendPlateFarBound == BracePlateExtendOption.framethickness)
            {
                miny = -1.45f * main.GetOuterDiameter();
            }

            bool ism = true;
            PlaneD plane;

            Vector3d? v = null;
            // The first axis is tried with the plate width as surface offset; if no point comes
            // back, the second axis is used with the bound negated, and ism records the switch.
            v = findintersetpoint(GetMainFrame(), mainaxes[0], miny, AssumedGussetPlateWidth,
                out plane);
            if (null == v)
            {
                v = findintersetpoint(GetMainFrame(), mainaxes[1], -miny, 0, out plane);
                ism = false;
            }

            var step1 = (Vecd)(v.Value - plane.Origin);

            // The direction is the second axis in the fallback case. Otherwise it is the main
            // frame's third relative axis when fewer than three axes exist, the average of axes 2
            // and 3 when the end angle is not forced, or axis 2. Each is mapped through the
            // plane's global axes.
            Vecd v3;
            if (ism == false)
            {
                v3 = (Vecd)mainaxes[1].Direction;
                v3 = v3.GetTransformedBy(plane.ToGlobalAxes());
            }
            else
            {
                if (mainaxes.Count() < 3)
                {
                    v3 = mainframe.GetRelativeAxes()[2];
                    v3 = v3.GetTransformedBy(plane.ToGlobalAxes());
                }
                else if (this.IsForceEndAngle == false)
                {
                    v3 = mainaxes[2].Direction + mainaxes[1].Direction;
                    v3 = v3 / 2;
                    v3 = v3.GetTransformedBy(plane.ToGlobalAxes());
                }
                else
                {
                    v3 = mainaxes[1].Direction;
                    v3 = v3.GetTransformedBy(plane.ToGlobalAxes());
                }
            }

            v3 = v3.GetPerpendicular(GetGlobalNormal());

            double xdistance;

            // For example, Chord2Angle 60 and BracePlateAngle 90 give teta = 30°, so a q of 100
            // gives xdistance ≈ 57.7.
            var teta = (180f - Chord2Angle - BracePlateAngle) * Angles.Deg2Rad;
            // For the undefined option, q is twice the distance from the frame's right-bottom
            // point to its head; otherwise it is the hit point's distance from the plane origin.
            var q = this.ExtendPlateFarBound == BracePlateExtendOption.undefined ? (2 * HelperX.GetFrameRightBottomPoint(GetMainFrame()).DistanceTo(mainframe.HeadPoint)) : v.Value.DistanceTo(plane.Origin);
            xdistance = (q * Math.Tan(teta));

            // For example, FrameLenght 200, welds 2 * 6, EdgeOfsetEnd 20, EdgeOfsetStart 10,
            // Chord1Ofset 0 and xdistance 57.7 give 164.3.
            var _l = FrameLenght + 2 * mainframe.GetWeldLenght() + EdgeOfsetEnd - EdgeOfsetStart + Chord1Ofset - xdistance;

            var l = step1.Length + _l;

            // An unforced start angle adds EdgeOfsetStart back, cancelling its subtraction above.
            if (this.IsForceStartAngle == false)
            {
                l += EdgeOfsetStart;
            }

            var temp = v3.GetReverse() * l;

            // The position lies back from the plane origin along v3, at the hit point's distance
            // plus the extra length.
            position = plane.Origin + temp;

            var diro = ism ? this.mainaxes[0].Direction : mainaxes[1].Direction;

            diro = diro.GetUnitNormalized();

            // The fallback axis is reversed so that the look direction matches the one the first
            // axis would give.
            if (ism == false)
                diro = diro.GetReverse();

            rotation = LookForward(diro, Vector3d.UnitZ);
        }

        public BracePlanePosition OutOfPlaneDock { get; set; } = BracePlanePosition.Undefined;

        private Vector3d SetPositionForPlane(Vector3d position)
        {
            if (this.OutOfPlaneDock == BracePlanePosition.Undefined)
                return position;

            // The given position is returned for every dock value.
            return position;
        }

        private Vector3d GetGlobalNormal()
        {
            var f = GetMainFrame();
            Vector3d globalnormal = f.Axis;
            if (0.707 < Vector3d.Dot(globalnormal, f.Axis))
                globalnormal = this.GussetAxes[2];

            return globalnormal;
        }

        private Frame[] GetSubs()
        {
            // The order is MainPlate's other frame first, then asal; a null asal adds nothing, and
            // the same frame may appear twice.
            var subs = new List<Frame>();
            if (this.MainPlate != null)
                subs.Add(this.MainPlate.GetOtherFrame(Chord1));

            if (this.asal != null)
                subs.AddRange(this.asal);

            return subs.ToArray();
        }

        private Vector3d findsimplepositiononemain()
        {
            // Only zero or one asal frame is accepted here.
            if (this.asal.Count() > 1)
                throw new Exception();

            var main = GetMainFrame();
            var sph = this.GetWebSubPlate();
            var mainLenght = 20 * main.GetWeldLenght();

            var r = sph.GetSurfaceRay(this.OutOfPlaneOfset, false);
            // The surface line is moved back by 20 weld lengths along its direction, 120 for a
            // weld of 6, before it meets the main frame's surface line taken 1.25 outer diameters
            // off.
            r = r.GetTranslated(-mainLenght * r.Direction);

            var _main = new Plate(main, Chord1);
            var _rmain = _main.GetSurfaceRay(main.OuterDiameter * 1.25, false);

            var re = r.Intersect(_rmain, false);
            var v = re.Point;

            return v;
        }

        //planeler local koordinat sisteme göre yapılıyor.. normal olan dizayn koordinat sisteminde
        private void FindPosition_OneMain()
        {
            var v = findsimplepositiononemain();
            position = SetPositionForPlane(v);
        }

        private void FindPosition_TwoMain()
        {
            var main = GetMainFrame();
            var sphere = this.GetWebSubPlate();

            // A zero direction on either axis puts the gusset at the origin.
            if (mainaxes[0].Direction == Vector3d.Zero || mainaxes[1].Direction == Vector3d.Zero)
            {
                position = Vector3d.Zero;
                return;
            }

            var r = RayD.FromPoints(GetAsalRay(this.asal[0]).ToDebugTil().Position,
                GetAsalRay(this.GetSubs()[1]).ToDebugTil().Position);

            var rc = RayD.FromPoints(Chord1.HeadPoint, Chord1.TailPoint);
            var rb = rc.ShortestDistanceBetweenLines(r);

            var ro1 = r.Intersect(sphere.GetSurfaceRay(bracePlateThickness / 2, true), false);
            var ro2 = rb.Intersect(sphere.GetSurfaceRay(-OutOfPlaneOfset - AssumedGussetPlateWidth, true), false);

            var rarr = new RayD[] { GussetAxes[2], normaloutofplane, ro1, ro2 };
            // OutOfPlaneDock's integer value indexes these four rays, so it must be 0 to 3.
            var ray = rarr[this.OutOfPlaneDock.GetValue<int>()];

            var br = 2 * HelperX.GetFrameRightBottomPoint(main).DistanceTo(main.HeadPoint) * Math.Tan((180 - Chord1Angle - BracePlateAngle) * Angles.Deg2Rad);

            // br is dropped when it would make the length along rb negative.
            if (FrameLenght + 2 * main.GetWeldLenght() + EdgeOfsetEnd - EdgeOfsetStart + Chord1Ofset - br < 0)
            {
                br = 0;
            }

            var secondpos = rb.GetTranslated(
                    FrameLenght + 2 * main.GetWeldLenght() + EdgeOfsetEnd - EdgeOfsetStart + Chord1Ofset - br, false);

            var ro = r.Intersect(rb, false);
            var temp = ro.Point.GetTranslated(secondpos.Mid - ro.Point, false);    //ray tranlatedaxes
            var aa = RayD.FromPoints(temp.Mid, ro.Point);
            aa = aa.GetReverse();

            var rt = ray.Intersect(aa, false);

            position = rb.GetProjectOf(rt.Point).Mid;

            var ms = position.GetTranslated(ro.Point - position).Mid;

            var mf = ms.GetTranslated(GussetAxes[0] * 41 * Units.mm).Mid;

            position = mf;
        }

        private Vector3d? findintersetpoint(Frame main, RayD ray, float boundofset, float surfaceofset, out PlaneD plane)
        {
            var v = findintersetpoint_inner(main, ray, boundofset, surfaceofset, out var plane_inner);

            if(this.ExtendPlateFarBound== BracePlateExtendOption.brace_width_plus_radius)
            {
                // The second pass reduces the bound by the distance from the main frame's origin
                // to the midpoint of its intersection with Chord1, and by half its width; it reads
                // mainframe, which the first pass has just set at its end.
                v = findintersetpoint_inner(main, ray, (float)(boundofset - mainframe.ToGlobalAxes.GetOrigin().DistanceTo(mainframe.GetIntersectionWithChord(Chord1).GetPoint(0.5)) - 0.5 * mainframe.GetWidth()), surfaceofset, out plane_inner);
            }

            plane = plane_inner;
            return v;
        }

        public BracePlateExtendOption ExtendPlateFarBound { get; set; }

        private Vector3d? findintersetpoint_inner(Frame main, RayD ray, float boundofset, float surfaceofset, out PlaneD plane)
        {
            var _raysforintersect = GetSubsSfcRays(mainframe);

            // Rays flagged Prp are kept only for a main plate, and the others only for a chord
            // plate; the list must not be empty, because index 0 is read below.
            var raysforintersect = _raysforintersect.Where(t => t.Prp ? this.IsMainPlate : this.IsChordPlate).ToList();




            // Each option pushes the surface rays along their own directions by the outer radius,
            // the frame weld length, the outer diameter, twice the weld length or one weld length.
            if (this.ExtendPlateFarBound == BracePlateExtendOption.assumedplatewidth
                || this.ExtendPlateFarBound == BracePlateExtendOption.brace_width_plus_radius)
            {
                var ff = GetMainFrame();
                var ffr = ff.GetOuterRadius();

                foreach (var item in raysforintersect)
                {
                    item.Slf = item.Slf.GetTranslated(item.Slf.Direction * ffr);
                }
            }
            else if (this.ExtendPlateFarBound == BracePlateExtendOption.halfassumedplatewidthandframeweldlength)
            {
                var wlen = this.GetFrameWeldLength(this.GetMainFrame());
                foreach (var item in raysforintersect)
                {
                    item.Slf = item.Slf.GetTranslated(wlen * item.Slf.Direction);
                }
            }
            else if (this.ExtendPlateFarBound == BracePlateExtendOption.framethickness)
            {
                var dia = GetMainFrame().GetOuterDiameter();
                foreach (var item in raysforintersect)
                {
                    item.Slf = item.Slf.GetTranslated(item.Slf.Direction * dia);
                }
            }
            else if (this.ExtendPlateFarBound == BracePlateExtendOption.frameweldlength_lineintersect)
            {
                foreach (var x in raysforintersect)
                {
                    x.Slf = x.Slf.GetTranslated(2 * GetMainFrame().GetWeldLenght() * x.Slf.Direction);
                }
            }
            else if (this.ExtendPlateFarBound == BracePlateExtendOption.wp_frameweldlengt_howdylooklike)
            {
                foreach (var x in raysforintersect)
                {
                    x.Slf = x.Slf.GetTranslated(this.GetMainFrame().GetWeldLenght() * x.Slf.Direction);
                }
            }
            else if (this.ExtendPlateFarBound == BracePlateExtendOption.halfframeweldlength)
            {
                foreach (var x in raysforintersect)
                {
                    x.Slf = x.Slf.GetTranslated(this.GetMainFrame().GetWeldLenght() * x.Slf.Direction);
                }
            }

            bool isguid = false;
            var rs = raysforintersect[0].Slf;

            // With exactly two rays, their intersection, chosen by the smallest T gap, becomes the
            // base; otherwise the first ray is used alone.
            if (raysforintersect.Count() == 2)
            {
                rs = rs.GetIntersectionOfRayWithRayGlobal(raysforintersect[1].Slf, !isguid,
                     _ => Math.Abs(_.T2- _.T1));
            }

            var pf = this.GetOtherPlateByFrame(GetMainFrame().ToGlobalAxes);

            if (main == this.Chord1)
            {
                // When the main frame is Chord1, the other plate's surface ray at zero offset
                // replaces the computed base.
                rs = pf.GetSurfaceRay(0);
            }

            var rti = rs.Intersect(ray, false);
            var rtio = rti.Point;

            // The plane is set at the hit point, spanned by the base direction and the reversed
            // hit direction.
            plane = new PlaneD(rtio, rs.Direction, rti.Direction.GetReverse());

            mainframe = GetMainFrame();

            return rtio;
        }

        protected override Vector3d BaseMidPlanePosition
        {
            get
            {
                // The midpoint between the main frame's origin and Chord2's origin; Chord2 must be
                // set.
                var ray = RayD.FromPoints(GetMainFrame().ToGlobalAxes.GetOrigin(), this.Chord2.ToGlobalAxes.GetOrigin());

                return ray.GetPoint(0.5);
            }
        }

        public override ConnectionElement CreateCopy()
        {
            BraceGusset ne;
            // With a ConnectionElement father, the empty gusset is filled by Copy; otherwise a new
            // gusset is rebuilt from both chords and asal, so Chord2 may be passed as null.
            if (this.Father is ConnectionElement e)
            {
                ne = new BraceGusset();
                var data = new CopyData { NewObject = ne, MainObject = this };
                this.Copy(data);
            }
            else
            {
                ne = new BraceGusset(new[] { Chord1, Chord2 }, this.asal);
            }

            return ne;
        }

        public override void Move(CopyData data)
        {
            base.Move(data);
        }
    }
}
