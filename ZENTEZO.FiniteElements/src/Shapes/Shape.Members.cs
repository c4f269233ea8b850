using System.Collections.Generic;
using System.Linq;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.LoadCases;

namespace ZENTEZO.FiniteElements.Shapes
{
    public abstract partial class Shape
    {
        /// <summary>
        /// Shells the last mesh of the shape made.
        /// </summary>
        public ShellFE[] Meshes { get; set; } = new ShellFE[0];

        /// <summary>
        /// The finite element model the shape was added to.
        /// </summary>
        public FeStructure Parent { get; set; }

        /// <summary>
        /// Loads given on the shape.
        /// </summary>
        public List<Load> Loads { get; } = new List<Load>();

        /// <summary>
        /// When true the shape takes the loads made automatically (its self weight) from the load
        /// manager.
        /// </summary>
        public bool Automaticloadbool { get; set; } = true;

        /// <summary>
        /// Puts the shape's loads on the elements of its mesh.
        /// </summary>
        public virtual void AssignLoad()
        {
        }

        /// <summary>
        /// Drops the loads the program gave the shape by itself (automatic and self-weight loads).
        /// </summary>
        public void ClearAutomaticAssignment()
        {
            Loads.RemoveAll(x => x.LoadAddType == LoadAddType.Automatic || x.LoadAddType == LoadAddType.SelfWeight);
        }

        /// <summary>
        /// Gives the shape its self-weight load in every static case of the manager that has a
        /// self-weight factor.
        /// </summary>
        public void CreateAutomaticLoad(LoadManager loadmanager)
        {
            foreach (var pattern in loadmanager.LoadCases.OfType<LoadCaseStatic>())
            {
                if (pattern.SelfWeightFactor == 0)
                    continue;
                var load = CreateSelfWeightLoad(pattern, pattern.SelfWeightFactor);
                if (load != null)
                    AddLoad(load);
            }
        }
    }
}
