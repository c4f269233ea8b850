using System;
using System.Collections.Generic;
using System.Linq;
using ZENTEZO.Structures.Connections.ConnectionCuts;
using ZENTEZO.Structures.StructureElements;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;

namespace ZENTEZO.Structures.Connections.Foundations
{
    public abstract partial class ConnectionCFCircleBase
    {
        /// <summary>
        /// The force the column brings to the connection.
        /// </summary>
        protected Loads.LoadOnJoint forceAtConnection;

        /// <summary>
        /// The cuts the connection makes in its column and concrete.
        /// </summary>
        protected List<Cut> cutToMake { get; } = new List<Cut>();

        /// <summary>
        /// The constraint type each creation parameter (by property name) binds with.
        /// </summary>
        public Dictionary<string, ConctraintFeedBack.ConstraintType> ParameterConstraintTypes { get; } = new Dictionary<string, ConctraintFeedBack.ConstraintType>();

        /// <summary>
        /// The constraint type set for the property, or the significant one.
        /// </summary>
        protected ConctraintFeedBack.ConstraintType GetConstraintTypeOrThis(string propertyname)
        {
            return ParameterConstraintTypes.TryGetValue(propertyname, out var type) ? type : ConctraintFeedBack.ConstraintType.Significant;
        }

        /// <summary>
        /// A parameter's start: nothing selected, any element of the model selectable.
        /// </summary>
        protected void ConstructParameterValueSetter(out object value, out Type[] selectabletypes)
        {
            value = null;
            selectabletypes = new[] { typeof(StructureElement) };
        }

        /// <summary>
        /// Connects the columns to the concrete element and builds the connection.
        /// </summary>
        protected void GenericCreateConnection(Frame[] columns, IAncharableObject concrete)
        {
            Columns = columns;
            AnchorConcreteElement = concrete;
            var elements = (columns ?? new Frame[0]).Cast<StructureElement>().ToList();
            if (concrete?.StructureElement != null)
                elements.Add(concrete.StructureElement);
            SetConnectionStructureElements(elements.ToArray());
            SetParts();
        }

        /// <summary>
        /// Copies of the columns that the base parts are placed on.
        /// </summary>
        public Frame[] OffsetedColumns { get; private set; } = new Frame[0];

        protected void CreateOffsetedColumns()
        {
            OffsetedColumns = (Columns ?? new Frame[0]).Select(c => new Frame(c.DrawStart, c.DrawEnd, c.Section, c.Material)).ToArray();
        }
    }
}
