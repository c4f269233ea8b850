namespace ZENTEZO.FiniteElements
{
	using System.Collections.Generic;
	using ZENTEZO.FiniteElements.Groups;

	public partial class FrameSectionFE
	{
		/// <summary>
		/// Sections asked for by name (GetSection), one object per name.
		/// </summary>
		private static readonly Dictionary<string, FrameSectionFE> namedsections = new Dictionary<string, FrameSectionFE>();

		/// <summary>
		/// The section of the given name; a new section of that name is made the first time.
		/// </summary>
		public static FrameSectionFE GetSection(string name)
		{
			lock (namedsections)
			{
				if (!namedsections.TryGetValue(name, out var section))
				{
					section = new FrameSectionFE { Name = name };
					namedsections.Add(name, section);
				}
				return section;
			}
		}

		/// <summary>
		/// Axis of the element the section was last placed on.
		/// </summary>
		internal FrameAxis SelfAxis;

		/// <summary>
		/// Local axis (2 or 3) the section was last arranged for; -1 when not arranged.
		/// </summary>
		public int SrArrangeaxisyekseni = -1;

		public void UpdateSelfAxises(FrameAxis axis)
		{
			this.SelfAxis = axis;
		}

		/// <summary>
		/// The section's properties for bending in the plane of local axis 2 of the axis given; the
		/// properties are kept in the member's local axes, so they are the section's own.
		/// </summary>
		public FrameSectionFE Arrangeaxisy(FrameAxis axis)
		{
			UpdateSelfAxises(axis);
			SrArrangeaxisyekseni = 2;
			return CreateCopy();
		}

		/// <summary>
		/// As <see cref="Arrangeaxisy"/>, for bending in the plane of local axis 3.
		/// </summary>
		public FrameSectionFE Arrangeaxisz(FrameAxis axis)
		{
			UpdateSelfAxises(axis);
			SrArrangeaxisyekseni = 3;
			return CreateCopy();
		}

		/// <summary>
		/// End modifiers the elements made with this section take.
		/// </summary>
		public MemberEndModifiers Modifiers { get; set; }

		/// <summary>
		/// Group the section was assigned to.
		/// </summary>
		public FrameGroup Element;

		/// <summary>
		/// For a section sampled along a group: the number of elements in the interval it starts and
		/// the section given to each of them.
		/// </summary>
		internal int element_counts;
		internal FrameSectionFE[] sections;
	}
}
