using Drawing;
using ZENTEZO.Graphics;
using ZENTEZO.Structures;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.Stiffeners;
using ZENTEZO.Structures.DesingCodes.Bucklinglength;
using ZENTEZO.Structures.FrameSystems;
using ZENTEZO.Structures.Sections;
using ZENTEZO.Structures.StructureElements.Frames;



namespace Designer.EarthQuake.Braces
{
    public partial class BagKirisRegion
    {

        public BagKirisRegion(Vector3d start, Vector3d end)
        {
            this.start = start;
            this.end = end;


        }

 

		/// <summary>
		/// The ends of the link beam region.
		/// </summary>
		public Vector3d start;
		public Vector3d end;

		/// <summary>
		/// The distance between the points, and the line from the first to the second.
		/// </summary>
		private static double Distance(out RayD line, Vector3d from, Vector3d to)
		{
			line = RayD.FromPoints(from, to);
			return from.DistanceTo(to);
		}

		public string BerkitmeAralıkString {
			get { return null;  
			}}


		public double? BerkitmeLevhaAralığı { get; set; }
		public bool IsBerkitmeLevhaYeterli { get { return true; } set { } }

		/// <summary>
		/// For a non-beam frame, distances are measured along Y; for a beam, the end nearer start
		/// in XZ is used as the origin.
		/// </summary>
		public void CalculateRelativedist(Frame frame, out double startrel,out double endrel)
		{

			if(frame.IsBeam==false)
			{
				startrel = frame.Start.Y-   start.y;
                endrel =   end.y-frame.Start.Y;
			}
			else
			{
                Vector3d start0;
                Vector3d align;

                // When the frame's start is farther from this region's start, its end becomes the
                // origin; the region's start is the alignment target either way.
                if (frame.Start.DistanceToXZ(start)> frame.End.DistanceToXZ(start)) {
                    start0 = frame.End;
                    align = this.start;
                }
                else
                {
                    start0 = ((Frame)frame).Start;
                    align = this.start;
                }

                      startrel =Distance(out var lineBerkitmeBaslangic1,  start0, align);


				// Measured to end on both branches.
				endrel = Distance(out var lineBerkitmeBaslangic0,start0, end);

            }

            
        }


		public double Calculate_e()
		{
			return 0;
		}

    }
}
