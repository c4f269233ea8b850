/*
 * Declares the field part of Story: two temperature values, the storey's level, type, grid system,
 * height, id, label and node list, plus the IMoveObject member GetMoveChildren.
 */
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Graphics; using ZENTEZO.Numerics;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation;
using ZENTEZO.FiniteElements;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.FiniteElements.Loads;
using System.Windows.Media.Converters;

using ZENTEZO.Structures.Grids;

using ZENTEZO.Structures.FeStructures.BuildingBlocks;
using System.Windows.Media.Media3D;
using ZENTEZO.Structures.Usermakros;
using CoreApi;
using ZENTEZO.Structures.CopyOperations;
using ZENTEZO.Structures.FeStructures;
using ZENTEZO.FiniteElements.Results;
namespace ZENTEZO.Structures.Grids
{
    public partial class Story : UserMacroContainer, IMoveObject,IStringInfoObject
    {
        public float DeltaTBottomStory;
        public float DeltaT;

        /// <summary>
        /// The storey's level (StoryHeight), as the earthquake codes read it.
        /// </summary>
        public float Elevation => StoryHeight;
        StoryType katTipi;

        /// <summary>
        ///  Programın belli bir noktası için ojelerin program tarafindan dizayn edilip edilmediğinin kantrolü 
        /// </summary>
        public bool islantaviastory;  
        GridSystem gridSystem;
        float storyheight;
        /// <summary>
        /// id and label are internal, so other types in this assembly can read and set them
        /// directly without a property.
        /// </summary>
        internal int id;
        internal string label;
        /// <summary>
        /// No initializer here, so storynodes stays null until another member assigns a list, and
        /// nodesinit starts as false.
        /// </summary>
        internal List<NodeSt> storynodes;
        bool nodesinit;

        #region IMoveObject Members

        
        IMoveObject[] GetMoveChildren()
        {
            // Returns null rather than an empty array, so any caller must check for null before
            // iterating the children.
            return null;
        }

        #endregion
        #region INonCloneable Members
        #endregion
    }
}
