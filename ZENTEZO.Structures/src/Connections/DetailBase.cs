/*
 * Part of a detail class that can be selected, moved and drawn as a structure element. Most
 * members shown here hand back fixed results. The copy helpers set their out copy to null.
 * FindInfos, findparent, FindCenter and GetIdCutElements return null. The two view-direction
 * methods set all four out vectors to default(Vector3d). ClearAllConnectionElement empties the
 * part, cut and connector collections together, and the static constructor turns on three
 * class-wide flags before any instance is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Runtime.Versioning;

using ZENTEZO.Structures.Connections.Connectors.AnchorBolts;
using ZENTEZO.Structures.Connections.Connectors.BoltConnectors;
using ZENTEZO.Structures.Connections.Connectors.Welds;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.Details;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.Saving;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Frames;


using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using System.Drawing;


using ZENTEZO.FiniteElements;



using ZENTEZO.Graphics;
using ZENTEZO.Graphics.Drawing.Entities;
using ZENTEZO.Graphics.Drawing;
using ZENTEZO.Structures.StructureGroups;
using System.Numerics;
using ZENTEZO.Structures.Connections.ConnectionCuts.CutElements;

namespace ZENTEZO.Structures.Connections
{
    public partial class DetailBase : StructureBaseElement, ISelectable, IMoveObject, IDrawableObject
    {

        #region copy new and old file system

        /// <summary>
        /// Assigns null to detcopy, so a caller receives no copy and has to check for null before
        /// using it.
        /// </summary>
        private void createcopynewsystem(out DetailBase detcopy)
        {
            detcopy = null;
        }


        /// <summary>
        /// Like the other copy helper, this always yields a null detcopy.
        /// </summary>
        private void createcopyold_filesystem(out DetailBase detcopy)
        {
            detcopy = null;
        }

        #endregion

        private void ChangeReferenceCopy()
        {
           

        }

        /// <summary>
        /// Returns null whatever array and test hold, including a null array, so no matching info
        /// is ever found.
        /// </summary>
        private ForceConnectFramesInfo FindInfos(ForceConnectFramesInfo[] array, Frame test)
        {
            return null;
        }



        /// <summary>
        /// Empties all three connection-element collections of this detail (parts, cuts and
        /// connector) in one call. On an already empty detail the collections simply stay empty.
        /// </summary>
        internal void ClearAllConnectionElement()
        {
            parts.Clear();
            cuts.Clear();
            connector.Clear();
        }


        private void AddPartTostructureElement()
        {
          

        }

        /// <summary>
        /// Always returns null, so no parent structure element is reported for el, whatever others
        /// and tree contain.
        /// </summary>
        private StructureElement findparent(ConnectionElement el, ConnectionElement[] others, List<ElementPartPair> tree)
        {
            return null;
        }


        /// <summary>
        /// Find parent structure elements of parts
        /// </summary>
        protected void SetParents()
        {
          

        }


        private void ResetFrameEndCut()
        {
          

        }

        #region update call from ui connection list


        private void UpdateConnectioninner()
        {
            

        }

        #endregion



        /// <summary>
        /// Crete entity that drawing at screen
        /// </summary>
        private void CreateElementEntities()
        {
           

        }

        #region Update Part Dimensions


        #endregion

        /// <summary>
        /// Conmine structural elements connected from first element of array. Details]
        /// </summary>
        internal void AddStructuralElement(params StructureElement[] structureelement)
        {
           
        }

        #region move detail



        /// <summary>
        /// The result is nullable and here always null, so a caller moving the detail has to handle
        /// the case where no centre is available.
        /// </summary>
        private Vector3f? FindCenter()
        {
            return null;
        }

        #endregion
        #region Fe analysis method
        #endregion





        /// <summary>
        /// C# requires every out parameter to be assigned before return, so all four are set to
        /// default(Vector3d). MainPart is never read.
        /// </summary>
        private void CalculateViewDirectionssingle(object MainPart, out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            planereferencepoint = default(Vector3d);
            front = default(Vector3d);
            up = default(Vector3d);
            right = default(Vector3d);
        }


        /// <summary>
        /// Gives the same default values as the single-frame version, whatever MainPart is passed.
        /// </summary>
        private void CalculateMUltiFrameAssemblyDirection(object MainPart, out Vector3d planereferencepoint, out Vector3d front, out Vector3d up, out Vector3d right)
        {
            planereferencepoint = default(Vector3d);
            front = default(Vector3d);
            up = default(Vector3d);
            right = default(Vector3d);
        }








        /// <summary>
        /// Returns null rather than an empty array, so code that iterates the result must check for
        /// null first.
        /// </summary>
        internal CutElement[] GetIdCutElements()
        {
            return null;
        }

        #region save RWD
        #endregion


        /// <summary>
        /// Runs once, before the type is first used, so IsUpdateWeld, IsCreateConnection and
        /// controlnonstructureelements start as true. Because they are static, any later assignment
        /// changes them for every DetailBase.
        /// </summary>
        static DetailBase()
        {
            IsUpdateWeld = true;
            IsCreateConnection = true;
            controlnonstructureelements = true;
        }

        /// <summary>
        /// The elements of a detail made of fits, each fitted to the element it is joined to.
        /// </summary>
        public AutoDesigns.ElementInfo[] ElementInfos { get; set; }

        /// <summary>
        /// How the fitted elements are joined to the other side (their weld).
        /// </summary>
        public AutoDesigns.OtherSideProperty OtherSideProperty { get; set; }
    }




}
