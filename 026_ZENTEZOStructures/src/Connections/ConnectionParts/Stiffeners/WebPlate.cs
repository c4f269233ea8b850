namespace ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners
{
	using ZENTEZO.Graphics;
	using ZENTEZO.Graphics.Drawing.Entities;
	using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
	using ZENTEZO.Structures.Connections.ConnectionParts.PlatesBase;
	using ZENTEZO.Structures.StructureElements.Frames;

	public partial class WebPlate : PartPlate, IRectanglePlate
	{
		public WebPlate()
		{
			DefaultSetup();
		}
		public WebPlate(Frame frame, Frame positionframe, WebPlateDock dock)
		{
			DefaultSetup();
			Frame = frame;
			Dock = dock;
			_plateframe = positionframe;
		}
		public float TopOfset
		{
			get
			{
				return (Dock as WebPlateDock).TopOfset;
			}
			set
			{
				(Dock as WebPlateDock).TopOfset = value;
			}
		}
		/// <summary>
		/// Dock Bottom Ofset
		/// </summary>
		public float B
		{
			get
			{
				return (Dock as WebPlateDock).BottomOfset;
			}
			set
			{
				(Dock as WebPlateDock).BottomOfset = value;
			}
		}
		public float H
		{
			get
			{
				return (Dock as WebPlateDock).HeightAdd;
			}
			set
			{
				(Dock as WebPlateDock).HeightAdd = value;
			}
		}
		protected override void CreateInner()
		{
			setup();
		}
		protected override void UpdateInner()
		{
			setup();
		}
		public Frame Frame
		{
			get
			{
				return _frame;
			}
			set
			{
				_frame = value;
			}
		}
		private void setup()
		{
			// Thickness is re-read from the dock on every create and update.
			_platesize = (Dock as WebPlateDock).Thickness;

		}
		protected override Vector3d BaseMidPlanePosition
		{
			get
			{
				// Starts from the frame position, moves half the frame's Size.X along its normal,
				// then half of (B + TopOfset + H) along its main direction. 10, 20 and 30 give 30.
				return _plateframe.Position + _plateframe.DirectionZ * _plateframe.Height / 2 + _plateframe.DirectionX * (B + TopOfset + H) / 2;
			}
		}
		/// <summary>
		/// Left and right both use TopOfset, top and bottom both use H, and the height adds H to
		/// WebDepth.
		/// </summary>
		float IRectanglePlate.Bleft =>  TopOfset;

		float IRectanglePlate.BRight =>  TopOfset;

		float IRectanglePlate.HTop => H;

		float IRectanglePlate.HBottom => H;
		float IRectanglePlate.H => (Dock as WebPlateDock).WebDepth+H;
		float IRectanglePlate.B => (Dock as WebPlateDock).WebThickness;

		public override ConnectionElement CreateCopy()
		{
			return null;
		}
		protected override bool? CalculateContitionalVisibleinner()
		{
			return true;
		}
	}
}
