/*
 * Holds one solid's geometry ready for hidden-line work, built either from bare line pairs or from
 * a solid's faces. A face-built solid deactivates its default-plane faces when some other face is
 * not on a default plane. It also records which parent types those faces test against. Project
 * then prepares and projects each face, and passes the recorded test types to the faces whose
 * parent or tag matches the excepted type. OnlyEdgeSolid just pairs a parent object with raw edge
 * points.
 */
using ZENTEZO.Graphics;
using ZENTEZO.SolidL;
using System.Linq;
using Drawing.Entities;

namespace CadDrawing.HiddenLines
{
    public class HiddenSolid
    {


        public object ParentObject { get; set; }
        public bool IsNotUseForOther = false;



        public System.Type[] HiddenLineExceptType;
        public System.Type[] HiddenLineTestType;
        public FaceInfo[] faces { get; set; }

        public EdgeH[] Edges;
        object origeometry;

        /// <summary>
        /// Consecutive points are paired into edges: points 0 and 1 form the first edge, 2 and 3
        /// the second, and so on. With 5 points, 5 / 2 = 2 edges and the last point is dropped.
        /// This solid has no faces, and its set Edges makes Project return at once.
        /// </summary>
        public HiddenSolid(Vector3d[] lineedges, object parentobject)
        {
            origeometry = null;
            EdgeH[] orgEdges = new EdgeH[lineedges.Length / 2];
            for (int i = 0; i < lineedges.Length / 2; i++)
            {
                orgEdges[i] = new EdgeH(lineedges[2 * i], lineedges[2 * i + 1], lineedges[2 * i], lineedges[2 * i + 1], null) { edgeparentmanuel = parentobject };
            }
            Edges = orgEdges;
            this.ParentObject = parentobject;
        }
        public HiddenSolid(Solid solid,DrawingBound bound)
        {
            faces = new FaceInfo[solid.Faces.Length];
            var allPlanesFinded = true;
            for (int i = 0; i < solid.Faces.Length; i++)
            {
                faces[i] = new FaceInfo(solid.Faces[i].Triangles.Points, solid.Faces[i], this);
                if (!faces[i].IsDefaultPlane)
                {
                    allPlanesFinded = false;
                }
            }
            this.ParentObject = solid.ParentObject;
            origeometry = solid;
            // Only when at least one face is not on a default plane are the default-plane faces
            // turned off. If several such faces exist, the last one's parent type stays in
            // HiddenLineTestType.
            if (!allPlanesFinded)
            {
                for (int i = 0; i < faces.Length; i++)
                {
                    if (faces[i].IsDefaultPlane)
                    {
                        this.HiddenLineTestType = faces[i].SolidFace.ParentObject == null?null: [faces[i].SolidFace.ParentObject.GetType()];
                        this.HiddenLineExceptType = [solid.ParentObject?.GetType()];
                        faces[i].IsActive = false;
                    }
                }
            }
        }
        public void Project(ViewInfo viewinfo)
        {
            // Edges are set only by the line-pair constructor, so only face-built solids get
            // projected; their faces array is never null.
            if (Edges != null) return;
            // Faces receive their solid and parent before they are projected.
            this.PrepareProjection();
            foreach (var item in faces)
            {
                item.Project(viewinfo);
            }
            // For each excepted type, a face matches by its SolidFace parent's type when it has no
            // tag, or by its tag's type. Every matching face is given the recorded test types.
            if (this.HiddenLineExceptType != null && this.HiddenLineTestType != null)
            {
                foreach (var item in this.HiddenLineExceptType)
                {
                    var ff = faces.Where(t => (t.SolidFace.ParentObject != null && ((t.SolidFace.ParentObject.GetType() == item && t.SolidFace.Tag == null)
                    || (t.SolidFace.Tag?.GetType() == item))));
                    foreach (var ff1 in ff)
                    {
                        ff1.HiddenLineTestFor = HiddenLineTestType;
                    }
                }
            }
        }
        void PrepareProjection()
        {
            // Faces of a solid with no parent of their own belong to the solid's parent.
            foreach (var face in faces)
            {
                face.ParentHiddenSolid = this;
                if (face.ParentObject == null)
                    face.ParentObject = ParentObject;
            }
        }
    }
    public class OnlyEdgeSolid
    {

        public OnlyEdgeSolid(object parentobject, Vector3d[] edgepoints)
        {
            ParentObject = parentobject;
            EdgePoints = edgepoints;
        }
        public Vector3d[] EdgePoints;
        public object ParentObject;
    }

}
