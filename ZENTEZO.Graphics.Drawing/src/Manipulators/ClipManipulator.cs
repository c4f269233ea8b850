/*
 * Builds a draggable 12×12 quad in the drawing control's current coordinate system and groups it
 * with a text label naming the clip plane. The constructor stores the control and plane index and
 * then calls `update`, which builds the entity, sets its centre of gravity and adds the group to
 * the control. Mouse-down on the face restores the control's axis. Dragging computes a new axis
 * and rotation centre from the ray and hit point. `delete` restores the axis and removes the
 * group.
 */
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing.Entities.SurfaceEntities;
using System.Windows.Input;

namespace ZENTEZO.Graphics.Drawing.Manipulators
{
    /// <summary>
    /// Provides a 3D plane with which you can manipulate a model
    /// </summary>
    public class ClipManipulator : IDrawableObject
    {
        WPFDraw de;
        int df;
        EntityGroup gr;
        QuadFace lastent;

        /// <summary>
        /// Initializes a ClipManipulator instance
        /// </summary>
        /// <param name="pos">position of the plane</param>
        /// <param name="normal">normal of the plane</param>
        /// <param name="clipplane">clip plane index</param>
        /// <param name="control">the drawing control</param>
        public ClipManipulator(Vector3d pos, Vector3d normal, int clipplane, WPFDraw control)
        {
            // The control must be assigned before `update`, because `CreateQuadFace` reads its
            // current coordinate.
            this.DrawingControl = control;
            this.ClipPlaneId = clipplane;
            update();
        }

        /// <summary>
        /// Gets the parent drawing control
        /// </summary>
        public WPFDraw DrawingControl
        {
            get { return de; }
            set
            {
                de = value;
            }
        }
        /// <summary>
        /// Gets the clip plane index
        /// </summary>
        public int ClipPlaneId
        {
            get { return df; }
            set
            {
                df = value;
            }
        }

        /// <summary>
        /// Updates the manipulator
        /// </summary>
        public void update()
        {
            CreateEntity();
            // The group's centre of gravity is the face centre mapped through the face's own
            // transformation `tg`.
            DrawingEntity.CentreOfGravity = Vector3d.Transform(lastent.center, lastent.tg);
            de.AddEntityToDrawings(DrawingEntity, false);
        }
        /// <summary>
        /// Gets the manipulator surface entity group
        /// </summary>
        public EntityGroup DrawingEntity
        {
            get { return gr; }
        }

        /// <summary>
        /// Recreates the manipulator entity
        /// </summary>
        public void CreateEntity()
        {
            // Each call creates a new face and group with fresh handlers and replaces `lastent`
            // and `gr`.
            var face = CreateQuadFace();
            face.MouseDown += OnFaceMouseDown;
            face.PropertyChanged += OnFaceDragged;

            lastent = face;
            Entity[] es;
            // `es` receives the group's entities; the first one positions the label below.
            gr = DrawingEntity.constructinggroup(out es, face);
            gr.noadditionalselection = true;
            gr.ScreenType = ScreenSpaceType.AdditionalForce;
            DrawingEntity.screenmode = DrawingScreenMode.Front;

            // The label sits at `es[0].dx.Max` in the same screen-space type as the group and is
            // forced off-screen mode.
            var textenty = new TextEntity(es[0].dx.Max, ScreenSpaceType.AdditionalForce);
            // The label is numbered from 1: `ClipPlaneId` 0 gives "Clip Ø1 offset".
            textenty.stringdata = "Clip Ø" + (1 + df).ToString() + " offset";
            textenty.textsize = 10;
            textenty.screenmode = DrawingScreenMode.ForceOffScreen;
            gr.entitylist2.Add(textenty);
        }
        private QuadFace CreateQuadFace()
        {
            QuadFace face;
            // Corners (±6, ±6, 0) in counter-clockwise order give a square in the local z = 0
            // plane.
            face = QuadFace.Create(new double[] { -6, -6, +0, +6, -6, +0, +6, +6, +0, -6, +6, +0 });
            TextureAndTransformationCoordinate s = de.CurrentCoordinate;

            // Looks up a stored coordinate for the current view plane with its fourth component
            // negated. When one is found, the face is rotated to match it and shifted by
            // −`PlanesViewNormal[3]` along the record's c, f, i components. Otherwise it sits at
            // the current centre with the current normal.
            if (de.DifferentCoordinates.FindRecord(new double[] { s.PlanesViewNormal[0], s.PlanesViewNormal[1], s.PlanesViewNormal[2], -s.PlanesViewNormal[3] }, out var rr))
            {
                double tet, psi;
                TextureAndTransformationCoordinate.findrotationangle(rr.data, s.Normal, out tet, out psi);
                face.tg.Rotate(-psi, tet);
                face.tg.position = rr.data.multiply(Vector3d.Transform(s.PositionCenter, s.UCSToOCS)) + new Vector3d(-s.PlanesViewNormal[3] * rr.data.c, -s.PlanesViewNormal[3] * rr.data.f, -s.PlanesViewNormal[3] * rr.data.i);
                de.AddUCSCoordinat(face.tg, true, true);
            }
            else
            {
                face.tg.position = Vector3d.Transform(s.PositionCenter, s.UCSToOCS);
                face.tg.normal = s.Normal;
                de.AddUCSCoordinat(face.tg, true, true);
            }
            return face;
        }

        private void OnFaceMouseDown(MouseButtonEventArgs e)
        {
            de.RestoreAxis();
        }

        private void OnFaceDragged(object sender, DragEventArgs e)
        {
            Vector3d v1, v2;
            // `v1` is perpendicular to the release ray and `v2` is the drag axis derived from the
            // current view.
            findaxis(e.ReleaseBeam.direction, out v1, out v2);

            // The rotation centre is where the line through `v1` along `v2` meets the line from
            // the hit point along the hit normal.
            var intersection2d = Vector3d.CalculateLineIntersectionTwo(v1, v1 + v2, e.HitIntersection.currentposition, e.HitIntersection.currentposition + e.HitIntersection.normal);
            var m = de.FindMatrix4FromCoordinate(v2);
            // The inverted matrix re-expresses the stored axis direction before the centre is
            // replaced.
            m.invert();
            de.AddAxisCoordinate(intersection2d, m, v2, true, true);

            DrawingEntity.component_axis_direction = m.multiply(DrawingEntity.component_axis_direction);
            DrawingEntity.component_rotationcenter = intersection2d;

            // Any exception is swallowed, leaving the previous centre of gravity.
            try
            {
                DrawingEntity.CentreOfGravity = Vector3d.Transform(lastent.center, lastent.tg);
            }
            catch { }
        }

        /// <summary>
        /// Finds a suitable axis for the plane normal
        /// </summary>
        public void findaxis(Vector3d v1, out Vector3d v2, out Vector3d v3)
        {
            // Takes any perpendicular to `v1`, projects it onto the plane spanned by `per` and
            // `per2`, and crosses `v1` with the normalized result, where `per` is built from the
            // unprojected view direction. `v3` is therefore perpendicular to `v1` and tied to the
            // camera direction.
            v2 = v1.FindPerpendicular();
            ((Program_Gl4)de.MainProgram).GetProjection.getinfromation(out var Unprojected_1, out var Unprojected_2, out var Unprojected_3, out var unprojected_direction);
            var per = Vector3d.Cross(unprojected_direction, v1.normalize());
            var per2 = Vector3d.Cross(v1, per);
            v3 = Vector3d.Cross(v1, (per2.normalize() * (v2 * per2.normalize()) + per.normalize() * (v2 * per.normalize())).normalize());
        }

        /// <summary>
        /// Deletes the manipulator
        /// </summary>
        public void delete()
        {
            // The axis is restored before the group is removed from the drawing.
            de.RestoreAxis();
            de.RemoveEntityFromDrawings(DrawingEntity);
        }
    }
}
