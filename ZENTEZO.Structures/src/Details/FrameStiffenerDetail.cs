/*
 * Keeps a stiffener detail that depends on one frame and two bounding model objects. CreateDetail
 * checks all three. Then, in one transaction, it records them as the detail's dependents, sets the
 * parent frame, name, constraint type and create flags, and runs calculation, execute, part layout
 * and connection update in that order. The distances, offsets and flags live in the detail's
 * property store under their own names, each with a default. GetPoints reads the parent's base
 * nodes and the frame-end cuts, and on some paths writes StartDistance and EndDistance.
 */
using OpenTK.Graphics.ES20;
using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Numerics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.FrameArray;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.StructureElements.Frames;
using System.Linq;
namespace ZENTEZO.Structures.Details
{
   /// <summary>
   /// Rüzgar bağ kirişi varsa çelik sitreyn veya brache diye bir detayda gerekiyor.
   /// </summary>
   public partial class FrameStiffenerDetail : Detail
   {
        
        public FrameStiffenerDetail()
        {
           
        }



        #region==========Methods=============

        //Rüzgar bağ kirişi varsa çelik sitreyn veya brache diye bir detayda gerekiyor.
        public void CreateDetail(Frame frame, Models.IContainModel bound1, Models.IContainModel bound2)
        {
            // Each missing argument writes an error line and returns before the transaction
            // starts, so nothing is changed.
            if (frame == null)
            {
                this.WriteErrorLine("Parent frame not found");
                return;
            }
            if (bound1 == null)
            {
                this.WriteErrorLine("Boundaries not found");
                return;
            }
            if (bound2 == null)
            {
                this.WriteErrorLine("Boundaries not found");
                return;
            }
            // The name is read on entry and written back once the parent is set, so the detail
            // leaves CreateDetail with the name it came in with.
            string name = this.Name;
            using (var tran = ITransaction.Begin("Create Frame Stiffener"))
            {
                //Detay frame dependent yapıldı. Group frame ile birlikte neighbor ile ilgisi kesildi
                this.DependentGrups = new DependentObject(bound1, bound2, frame);
                this.Z = 0;
                ParentFrame = frame;
                this.Name = name;
                this.ConstraintType = ConstraintTypeEnum.SameLocals;
                // Both flags already read true when unset; writing them puts the values into the
                // property store.
                this.IsCreatetLast = true;
                this.IsCreatetFirst = true;
                this.CalculationExecute(true);
                this.Execute();
                this.SetPartsInner();
                this.IConnectionUpdate();
                tran.Commit();
            }
        }


        public Frame ParentFrame
        {
            get
            {
                // The cast gives null when the parent element is not a Frame.
                return (this.DetailConnection.ParentElement as Frame);
            }
            set
            {
                this.DetailConnection.ParentElement = value;
            }
        }
        public bool IsCreatetFirst
        {
            get
            {
                return GetPropertyBool(nameof(this.IsCreatetFirst), true);
            }
            set
            {
                SetPropertyBool(nameof(this.IsCreatetFirst), value);
            }
        }
        public bool IsCreatetLast
        {
            get
            {
                return GetPropertyBool(nameof(this.IsCreatetLast), true);
            }
            set
            {
                SetPropertyBool(nameof(this.IsCreatetLast), value);
            }
        }

        public float StartDistance
        {
            get
            {
                // Zero until set; GetPoints can write it from the frame-end cuts' start distance.
                return GetPropertyValue(nameof(StartDistance), 0f);
            }
            set
            {
                SetPropertyValue(nameof(StartDistance), value);
            }
        }
        public float EndDistance
        {
            get
            {
                // Zero until set; GetPoints can write it as the frame length less the cuts' end
                // distance, plus 0.005.
                return GetPropertyValue(nameof(EndDistance), 0f);
            }
            set
            {
                SetPropertyValue(nameof(EndDistance), value);
            }
        }
        //Frame arkasından offset Start at olması için başa değer veriliyoruz.	
        public float StartOfset
        {
            get
            {
                return GetPropertyValue(nameof(StartOfset), 0f);
            }
            set
            {
                SetPropertyValue(nameof(StartOfset), value);
            }
        }
        public float EndOfset
        {
            get
            {
                return GetPropertyValue(nameof(EndOfset), 0f);
            }
            set
            {
                SetPropertyValue(nameof(EndOfset), value);
            }
        }
        /// <summary>
        /// Gets the split information of the parent. It returns a value only when the parent is a splittable frame.
        /// </summary>
        public SplitInfo SplitInfo
        {
            get
            {
                var parentfr = this.ParentFrame as Frame;
                // Null when the frame's splittable object is not a SplittableFrameBase.
                return (parentfr.GetSplittableFrame() as SplittableFrameBase)?.SplitData;
            }
            set
            {
                var parentfr = this.ParentFrame as Frame;
                (parentfr.GetSplittableFrame() as SplittableFrameBase).SplitData = value;
            }
        }
        public override ConnectionElement[] GetPropertyElements()
        {
            // The base elements come first, followed by the frame-end, wall plate and frame-end
            // cut elements, joined in that order into a new array.
            return base.GetPropertyElements().Concat(GetFrameEndProperty()).Concat(GetPlatePropertyWall()).Concat(GetCutPropertyFrameEnd()).ToArray();
        }
        #region========Legeacy Ser Get============
        #endregion


        #endregion


        #region============Architecure Properties=============

        public bool IsLeftVisible
        {
            get
            {
                // Both sides read as visible until set.
                return GetPropertyBool(nameof(this.IsLeftVisible), true);
            }
            set
            {
                this.SetPropertyBool(nameof(this.IsLeftVisible), value);
            }
        }

        public bool IsRightVisible
        {
            get
            {
                return GetPropertyBool(nameof(this.IsRightVisible), true);
            }
            set
            {

                this.SetPropertyBool(nameof(this.IsRightVisible), value);
            }
        }

        private void controlangelvisible(bool isleft, bool setvalue)
        {
        }

        #endregion


        #region========Create Frame Detail===========

        
        #endregion

        #region=========SetParts=============
        public override void SetPartsInner()
        {
        }

        private ZENTEZO.Graphics.Vector3d[] GetPoints()
        {
            // With no parent or no base nodes, the result is default, which is a null array.
            var bound1 = this.ParentFrame?.GroundPlateBaseNodes;
            if (bound1 == null) return default;
            var pt1 = bound1.First();
            var pt2 = bound1.Last();
            var pts = new ZENTEZO.Graphics.Vector3d[2] { pt1, pt2 };
            // With no frame-end cuts, the first and last base nodes are returned and neither
            // distance is written.
            var lstKesme = FrameEnds.GetKesmelerlist();
            if (lstKesme.Count == 0) return pts;

            // Each flag stays true only while every cut tested so far meets the line; once a flag
            // is false, its test is skipped for later cuts.
            bool b1 = true;
            bool b2 = true;

            // The two end nodes are rebuilt from X, Y and Z as the Vector3d that the intersection
            // test takes.
            var line = new ZENTEZO.Graphics.Vector3d[]{pt1, pt2 }.Select(x=>new Vector3d(x.X, x.Y, x.Z)).ToArray();

            foreach (var item in lstKesme)
            {
                if (b1) b1 = default(IntersectionHelper).IntersectsTestLifted(new Vector3d(item.Ax, item.Ay, item.Az), new Vector3d(item.Bx, item.By, item.Bz), line);
                if (b2) b2 = default(IntersectionHelper).IntersectsTestLifted(new Vector3d(item.Ax, item.Ay, item.Az), new Vector3d(item.Bx, item.By, item.Bz), line);
                // Stops early once both flags are false, since no later cut can set them back to
                // true.
                if (b1 == false && b2 == false)
                {
                    break;
                }
            }
            // If every cut met the line for both ends, the result is default and no distance is
            // written.
            if (b1 && b2) return default;//Kesmelerle kesişmiyorsa bav
            if (b1) //1. uçta kesme varsa 1. uca eklenir.
            {
                // The cuts' start distance less 0.005, cast to float: 0.250 gives 0.245.
                this.StartDistance = (float)(FrameEnds.StartDistance - 0.005);// gepp modelde 0.005 eksiltmek gerekiyor.
            }
            if (b2)//2. uçta kesmeler varsa 2 uca uygulanır
            {
                // The difference is cast to float. Example: FrameLength 6.0 and
                // FrameEnds.EndDistance 0.250 give 6.0 - 0.245 = 5.755.
                this.EndDistance = (float)(this.ParentFrame.FrameLength - (FrameEnds.EndDistance - 0.005));// gepp modelde 0.005 eksiltmek gerekiyor.
            }
            // Returns the full base node array, not the two-point pts built above.
            return bound1;
        }
        #endregion

        #region===========FEM STUFF===========
        protected internal override void CreateChanges()
        {
        }
        #endregion

        #region==========Get Set===========
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            return true;
        }

        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            return null;
        }
        #endregion

        #region==========Samples============

        #endregion

        #region==========Boundary===============
        public override void CreateSampleConnection()
        {
        }
        public override Entity CreateDetailBoundEntity()
        {
            // No boundary entity is built; the result is null.
            return null;
        }
        #endregion

        #region===============Save Read=============

        public override void WriteConnection(StringDataWriter writer)
        {
            
        }
        public override void ReadConnectionConnection(StringDataReader reader,string[] data,int startindex)
        {
            
        }

        public override bool IsNewSaveConnection()
        {
            // Reports false whatever the detail's state.
            return false;
        }

        protected override StructureBaseElement CreateStructureBaseElementCopy()
        {
            // Returns a new detail with default settings; none of this detail's properties are set
            // on it here.
            return new FrameStiffenerDetail(); 
        }
        #endregion
        #region================Connections================

        #endregion



    }
}
