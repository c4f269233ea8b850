/*
 * A two-node frame finite element. It holds its end nodes, section, material, end releases and an
 * optional soil spring, and it builds 12×12 local mass and geometric stiffness matrices. These,
 * and the condensed local stiffness, are turned into global axes as Tᵀ·K·T through the
 * transformation matrix. The frame axis mode (XY or XZ) chooses how local axes 2 and 3 and the
 * drawn end points with their offsets are derived. NotDefined throws. Loads, springs and
 * compression-limited load cases are kept in per-element lists, and results are built lazily and
 * cached per load case.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using ZENTEZO.Numerics.LinearAlgebra;
using ZENTEZO.FiniteElements.Loads;
using ZENTEZO.FiniteElements.Loads.FrameLoads;
using ZENTEZO.FiniteElements.Loads.LoadCases;
using ZENTEZO.Graphics;
using ZENTEZO.FiniteElements.Loads.LoadCombinations;
using ZENTEZO.FiniteElements.Results;
using ZENTEZO.FiniteElements.Springs;
using System.Runtime.CompilerServices;

namespace ZENTEZO.FiniteElements
{
    /// <summary>
    /// Kiriş 2 nokta arasında bağlantı kurar.
    /// </summary>
    public partial class FrameFE : FiniteElement
    {
		#region Constructor

		/// <summary>
		/// The inputs are checked through WarningErrorLogger before any field of this class is set,
		/// so a failing check throws WarningErrorException. Update runs last because it reads the
		/// nodes to cache the length.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public FrameFE(IPhysicalElement fiizkseleleman, NodeFE node1, NodeFE node2, FrameSectionFE sec, MaterialFE malzeme, FrameAxis axis)
            : base(fiizkseleleman, malzeme)
        {
            using (new MethodLogger(_classLogger, node1, node2))
            {
                WarningErrorLogger elogger = new WarningErrorLogger(node1, node2, sec, malzeme);
                if (elogger.IsErrored == true)
                {
                    throw new WarningErrorException("FrameFE nesnesinin kurucusunda problem oluştu.", elogger);
                }

                _orjnode1 = node1;
                _orjnode2 = node2;
                this.node1 = node1;
                this.node2 = node2;
                section = sec;
                _frameaxis = axis;
                _ffeset = true;
                Malzeme = malzeme;
                Update();
            }
        }

        /// <summary>
        /// Sets nothing: the nodes and section stay null, so Length and the matrix builders fail
        /// until they are assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FrameFE()
        {

        }

		#endregion Constructor

		#region Overrided Functions

        /// <summary>
        /// Only an end whose node is a key in nodesdata is swapped, so either end can be replaced
        /// alone and a node absent from the map stays. The cached length field is not refreshed
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ReplaceNodes(Dictionary<NodeFE, NodeFE> nodesdata)
        {
            using (new MethodLogger(_classLogger, nodesdata))
            {
                if (nodesdata.ContainsKey(Node1))
                {
                    Node1 = nodesdata[Node1];
                    _orjnode1 = Node1;
                }
                if (nodesdata.ContainsKey(Node2))
                {
                    Node2 = nodesdata[Node2];
                    _orjnode2 = Node2; 
                }
            }
        }

        /// <summary>
        /// Copies the current node distance into the length field. Length itself recomputes from
        /// the coordinates on every read, so this field lags behind when nodes move until Update
        /// runs again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {
            length = Length;
        }

		#endregion Overrided Functions

		#region Public Properties

		/// <summary>
		/// Eleman başlangıç noktası
		/// </summary>
		public NodeFE Node1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return node1;
            }
            // Setting an end through this property also moves the matching original-node field, so
            // both point at the same node afterwards.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                node1 = value;
                _orjnode1 = value;
            }
        }

        /// <summary>
        /// Eleman Bitiş Noktası
        /// </summary>
        public NodeFE Node2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return node2;
            }
            // Same pairing as Node1: the original end-node field follows every set.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                node2 = value;
                _orjnode2 = value;
            }
        }

        /// <summary>
        /// Kesit Bilgisi
        /// </summary>
        public FrameSectionFE Section
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return section;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                section = value;
            }
        }

        public FrameSectionFE Section2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return section2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                section2 = value;
            }
        }

        public FrameEndRelease StartEndRelese
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return startRelease;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                startRelease = value;
            }
        }

        public FrameEndRelease EndEndRelese
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return endRelease;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                endRelease = value;
            }
        }

        /// <summary>
        /// The soil's spring under the element along its axis 3, per length (the subgrade modulus
        /// times the width of contact, N/m²); null: not on soil.
        /// </summary>
        public float? ElasticFoundationFactor_K
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return elasticFoundationFactorK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                elasticFoundationFactorK = value;
            }
        }

		#region Axis

		/// <summary>
		/// Unit vector from Node1 to Node2, the coordinate differences over Length; XY and XZ give
		/// the same axis 1. Example: Node1 (0,0,0), Node2 (3,0,4), Length 5 gives (0.6, 0, 0.8).
		/// </summary>
		public Vector3d Axis1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_frameaxis == FrameAxis.XY)
				{
					return (new Vector3d((Node2.X - Node1.X) / Length, (Node2.Y - Node1.Y) / Length, (Node2.Z - Node1.Z) / Length));
				}
				else if (_frameaxis == FrameAxis.XZ)
				{
					return (new Vector3d((Node2.X - Node1.X) / Length, (Node2.Y - Node1.Y) / Length, (Node2.Z - Node1.Z) / Length));
				}
				else if (_frameaxis == FrameAxis.NotDefined)
				{
					throw new Exception("");
				}
				else
				{
					throw new Exception("");
				}
			}
		}

		/// <summary>
		/// In XZ mode axis 2 has no Y component and its dot product with axis 1 is zero: (−ΔZ, 0,
		/// ΔX) scaled by 1/(Length·cos(Axis1.Y·Calculate.Radian)). With the example above Axis1.Y
		/// is 0, the cosine is 1 and axis 2 is (−0.8, 0, 0.6). In XY mode this getter throws.
		/// </summary>
		public Vector3d Axis2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_frameaxis == FrameAxis.XY)
				{
					throw new Exception(string.Format("Information :  You didin continue operation{0}{1}.", (char)10, new StackTrace(true)));
				}
				else if (_frameaxis == FrameAxis.XZ)
				{
					return (new Vector3d(-(Node2.Z - Node1.Z) / (Length * Math.Cos(Axis1.Y * Calculate.Radian)), 0,
						(Node2.X - Node1.X) / (Length * Math.Cos(Axis1.Y * Calculate.Radian))));
				}
				else if (_frameaxis == FrameAxis.NotDefined)
				{
					throw new Exception("");
				}
				else
				{
					throw new Exception("");
				}
			}
		}

		/// <summary>
		/// XY mode gives global Z, (0, 0, 1). In XZ mode, with the same example, Node1.Y − Node2.Y
		/// is 0 and the cosine is 1, so axis 3 comes out as (0, 1, 0), the global Y.
		/// </summary>
		public Vector3d Axis3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (_frameaxis == FrameAxis.XY)
				{
					return (new Vector3d(0, 0, 1));
				}
				else if (_frameaxis == FrameAxis.XZ)
				{
					return (new Vector3d((Node1.Y - Node2.Y) * (Node2.X - Node1.X) / (Length * Length * Math.Cos(Axis1.Y * Calculate.Radian)),
						1/ Math.Cos(Axis1.Y * Calculate.Radian),
						(Node1.Y - Node2.Y) * (Node2.Z - Node1.Z) / (Length * Length * Math.Cos(Axis1.Y * Calculate.Radian))));
				}
				else if (_frameaxis == FrameAxis.NotDefined)
				{
					throw new Exception("");
				}
				else
				{
					throw new Exception("");
				}
			}
		}

		#endregion Axis

		#endregion Public Properties

		#region Methods

		/// <summary>
		/// The list is used as a set: a case that is already present is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddCompressionLimitCase(LoadCase loadcase)
        {
            if (CompressionLimitedCases.Contains(loadcase) == false)
            {
                CompressionLimitedCases.Add(loadcase);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveCompressionLimitCase(LoadCase loadcase)
        {
            if (CompressionLimitedCases.Contains(loadcase) == true)
            {
                CompressionLimitedCases.Remove(loadcase);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClearCompressionLimitCases()
        {
            CompressionLimitedCases.Clear();
        }

		/// <summary>
		/// Finite element modeli analize hazırlayan fonksiyondur.
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void PrepeareElement()
        {
            using (new MethodLogger(_classLogger))
            {
				#region ZeyilMadde

				// Rejects coincident nodes (length 0) and non-finite lengths before analysis. The
				// axis vectors divide by Length, and any NaN coordinate makes the length NaN. The
				// message carries ID and the class logger so the element can be traced.
				double XX = Node1.X - Node2.X;
				double YY = Node1.Y - Node2.Y;
				double ZZ = Node1.Z - Node2.Z;
				double LL = Math.Sqrt(XX * XX + YY * YY + ZZ * ZZ);

				// NaN needs its own test because it compares unequal to 0 and to both infinities,
				// so the later checks would let it through.
				if (LL is float.NaN)
				{
					throw new Exception(string.Format("Length of the FrameFE can not be NaN. {1} Id : {0}{1}{2}", ID, (char)10, _classLogger));
				}
				else if (LL == 0)
				{
					throw new Exception(string.Format("Length of the FrameFE can not be 0. {1} Id : {0}{1}{2}", ID, (char)10, _classLogger));
				}
				else if (LL is double.PositiveInfinity)
				{
					throw new Exception(string.Format("Length of the FrameFE can not be PositiveInfinity. {1} Id : {0}{1}{2}", ID, (char)10, _classLogger));
				}
				else if (LL is double.NegativeInfinity)
				{
					throw new Exception(string.Format("Length of the FrameFE can not be NegativeInfinity. {1} Id : {0}{1}{2}", ID, (char)10, _classLogger));
				}

				#endregion
			}
        }

        public FrameAxis FrameAxis
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _frameaxis;
            }
        }

		/// <summary>
		/// Node1 shifted by the start release's offsets. With no release, or with both offsets
		/// null, the point is Node1 itself, and the X offset is always 0. In XZ mode the offsets
		/// swap: StartZOffset moves the point along global Y and StartYOffset along global Z.
		/// Example: XZ, StartYOffset 0.2, StartZOffset null gives Node1 + (0, 0, 0.2).
		/// </summary>
		public Vector3d StartGraphicPoint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double xoffset = 0;
				double yoffset = 0;
				double zoffset = 0;
				if (_frameaxis == FrameAxis.XY)
				{
					if (StartEndRelese is null)
					{
						xoffset = 0;
						yoffset = 0;
						zoffset = 0;
					}
					else if (StartEndRelese.StartYOffset != null || StartEndRelese.StartZOffset != null)
					{
						xoffset = 0;
						yoffset = StartEndRelese.StartYOffset?? 0;
						zoffset = StartEndRelese.StartZOffset?? 0;
					}
				}
				else if (_frameaxis == FrameAxis.XZ)
				{
					if (StartEndRelese is null )
					{
						xoffset = 0;
						yoffset = 0;
						zoffset = 0;
					}
					else if (StartEndRelese.StartYOffset != null || StartEndRelese.StartZOffset != null)
					{
						xoffset = 0;
						yoffset = StartEndRelese.StartZOffset ?? 0;
						zoffset = StartEndRelese.StartYOffset ?? 0;
					}
				}
				else if (_frameaxis == FrameAxis.NotDefined)
				{
					throw new Exception(string.Format("Axis of the FrameFE can not be NotDefined. {1} Id : {0}{1}{2}", ID, (char)10, _classLogger));
				}
				else
				{
					throw new Exception(string.Format("End of the conditions. {1} Id : {0}{1}{2}", ID, (char)10, _classLogger));
				}
				return (new Vector3d(Node1.X + xoffset, Node1.Y + yoffset, Node1.Z + zoffset));
			}
		}

		/// <summary>
		/// Same rule at Node2 using the end release's EndYOffset and EndZOffset, swapped in XZ
		/// mode. Example: XY with EndYOffset −0.1 and EndZOffset 0.3 gives Node2 + (0, −0.1, 0.3);
		/// a null offset counts as 0.
		/// </summary>
		public Vector3d EndGraphicPoint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double xoffset = 0;
				double yoffset = 0;
				double zoffset = 0;
				if (_frameaxis == FrameAxis.XY)
				{
					if (EndEndRelese is null)
					{
						xoffset = 0;
						yoffset = 0;
						zoffset = 0;
					}
					else if (EndEndRelese.EndYOffset is null && EndEndRelese.EndZOffset is null)
					{
						xoffset = 0;
						yoffset = 0;
						zoffset = 0;
					}
					else if (EndEndRelese.EndYOffset != null || EndEndRelese.EndZOffset != null)
					{
						xoffset = 0;
						yoffset = EndEndRelese.EndYOffset ?? 0;
						zoffset = EndEndRelese.EndZOffset ?? 0;
					}
				}
				else if (_frameaxis == FrameAxis.XZ)
				{
					if (EndEndRelese is null)
					{
						xoffset = 0;
						yoffset = 0;
						zoffset = 0;
					}
					else if (EndEndRelese.EndYOffset is null && EndEndRelese.EndZOffset is null)
					{
						xoffset = 0;
						yoffset = 0;
						zoffset = 0;
					}
					else if (EndEndRelese.EndYOffset != null || EndEndRelese.EndZOffset != null)
					{
						xoffset = 0;
						yoffset = EndEndRelese.EndZOffset ?? 0;
						zoffset = EndEndRelese.EndYOffset ?? 0;
					}
				}
				else if (_frameaxis == FrameAxis.NotDefined)
				{
					throw new Exception(string.Format("Axis of the FrameFE can not be NotDefined. {1} Id : {0}{1}{2}", ID, (char)10, _classLogger));
				}
				else
				{
					throw new Exception(string.Format("End of the conditions. {1} Id : {0}{1}{2}", ID, (char)10, _classLogger));
				}
				return (new Vector3d(Node2.X + xoffset, Node2.Y + yoffset, Node2.Z + zoffset));
			}
		}


		#region Load

		/// <summary>
		/// Only FrameLoad instances are stored; any other load type is silently skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddLoad(params Load[] loads)
        {
            foreach (Load load in loads)
            {
                if (load is FrameLoad)
                {
                    Loadlist.Add((FrameLoad)load);

                    // A stored load whose pattern is flagged IsCompressionLimitCase also registers
                    // that pattern, once only, through AddCompressionLimitCase. A load with no
                    // pattern is stored but registers nothing.
                    if (load.LoadPattern != null)
                    {
                        if (load.LoadPattern.IsCompressionLimitCase == true)
                        {
                            AddCompressionLimitCase(load.LoadPattern);
                        }
                    }
                }
            }
        }

		#endregion Load

		#region Springs

        /// <summary>
        /// A new array is made on each read, so changing it leaves the element's spring list as it
        /// was.
        /// </summary>
        public override Spring[] Springs => _Lrayllist.ToArray();

		/// <summary>
		/// Only FrameSpring instances are kept; other spring types are ignored both here and in
		/// RemoveSprings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddSprings(params Spring[] springs)
        {
            foreach (Spring ray in springs)
            {
                if (ray is FrameSpring)
                {
                    _Lrayllist.Add((FrameSpring)ray);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RemoveSprings(params Spring[] springs)
        {
            foreach (Spring ray in springs)
            {
                if (ray is FrameSpring)
                {
                    _Lrayllist.Remove((FrameSpring)ray);
                }
            }
        }

        #endregion Springs

		#region Loads

        /// <summary>
        /// Example: unit weight 25, A 0.12, WeightScaler 1, scale 1.35 give 4.05 at both relative
        /// distances 0 and 1, so the load is uniform along the span.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override LoadTek CreateSelfWeightLoad(LoadCaseStatic pattern, float scale)
        {
            // The weight per length (unit weight x area) over the whole element, downwards.
            return new YayılıLoadsFrame(pattern, LoadType.Force, YayılıLoadDirection.Gravity, LoadAddType.Automatic)
            {
                LoadValue1 = Malzeme.BirimHacimAgırlık * Section.A * Section.WeightScaler * scale,
                LoadValue2 = Malzeme.BirimHacimAgırlık * Section.A * Section.WeightScaler * scale,
                DistType = LoadDistanceType.Relatif,
                LoadDistance1 = 0,
                LoadDistance2 = 1,
            };
        }

		#endregion Loads

		#region GetVectors

		/// <summary>
		/// Throws for this element type whatever the case; GetLocalDisplacement reads the element's
		/// displacements.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void GetDisplacement(LoadCase loadcase, Vector disp, bool usestagedanalysis = true)
		{
			throw new Exception($"{this.GetType().Name} aksiyel olarak da eksenel yük taşıdığı için Global Displacement değerleri sağlanması mümkün değildir.");
		}

		#endregion GetVectors

		#region GetMatrix

		/// <summary>
		/// Node1's index entries come first, then Node2's. This order matches the local layout,
		/// where entries 0–5 belong to Node1 and 6–11 to Node2, and GetLocalDisplacement multiplies
		/// the filled vector by the transformation matrix in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int[] GetDisplacementIndex()
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(node1.index, node2.index));
		}

		/// <summary>
		/// Kirişin düğüm noktası sayısı
		/// </summary>
		public override int NodeCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 2;
			}
		}

		public override NodeFE[] Nodes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return new NodeFE[] { Node1, Node2 };
			}
		}

		/// <summary>
		/// Eleman Rijitlik Matrisi
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetStiffnesMatrix(LoadCaseBase loadcase, float framebendingscale)
        {
            return ConvertStifnessLocalToGlobal(GetStiffnesMatrixLocal(loadcase, framebendingscale));
        }

        /// <summary>
        /// T takes global components to local ones, as GetLocalDisplacement uses it, so Tᵀ·K·T
        /// gives the global matrix. The mass and geometric matrices go through this same
        /// conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix ConvertStifnessLocalToGlobal(Matrix localmatrix)
        {
            var t = GetTransformationMatrix();
            return t.Transpose() * localmatrix * t;
        }

		/// <summary>
		/// Eleman Kütle Matriksi
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetMassMatrix()
        {
            // Uses the distributed (consistent) form, not the lumped one.
            return ConvertStifnessLocalToGlobal(GetMassMatrixLocal(true));
        }

        /// <summary>
        /// Rijitlik Geometrik Matrisi
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetGeometricMatris(LoadCase loadcase, double compressionscale = 1)
        {
            return ConvertStifnessLocalToGlobal(GetGeometricMatrisLocal(loadcase, compressionscale));
        }

        /// <summary>
        /// Rijitlik Geometrik Matrisi
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Matrix GetGeometricMatris(double bucklingforce, LoadCase loadcaseforstate)
        {
            // Takes the axial force directly instead of reading it from a case.
            return ConvertStifnessLocalToGlobal(GetGeometricMatrisLocal(bucklingforce, loadcaseforstate));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private FrameStateStiffnes GetStateStiffness(LoadCaseBase loadcase)
        {
            TotalAnalysisState totalanalysisstate = loadcase.TotalAnalysisState;
            FrameStateStiffnes stiffstate = totalanalysisstate.FrameSectionStatedict[this];

            return stiffstate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double calculate_Tb(LoadCaseBase loadcase, FrameStateStiffnes stiffstate)
        {
            return 0;
        }

        /// <summary>
        /// Only the first output of GetCondensedLocal is returned and the second is discarded; null
        /// is passed as its third argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Matrix GetStiffnesMatrixLocal(LoadCaseBase loadcase, float bendingsale = 1f)
        {
            GetCondensedLocal(loadcase, bendingsale, null, out var k, out _);
            return k;
        }

        /// <summary>
        /// Per node the local DOFs run as three translations, then three rotations: 0–5 for Node1,
        /// 6–11 for Node2. With Isyayılıkütle false, half of m·L goes to each end's translations
        /// and the rotations get none. Example: m 2, L 3 puts 3 on each of the six translation
        /// diagonals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Matrix GetMassMatrixLocal(bool Isyayılıkütle)
        {
            // Mass per length from the unit weight; distributed (consistent) or lumped at the ends.
            double m = Malzeme.BirimHacimAgırlık / Calculate.Gravity * Section.A * Section.WeightScaler, L = Length;
            var mass = new Matrix(12);
            if (!Isyayılıkütle)
            {
                foreach (var i in new[] { 0, 1, 2, 6, 7, 8 }) mass[i, i] = m * L / 2;
                return mass;
            }
            // Adds into the matrix, so each block lands on its own DOFs and factor scales the
            // whole block.
            void put(int[] dofs, double[,] values, double factor)
            {
                for (int i = 0; i < dofs.Length; i++)
                    for (int j = 0; j < dofs.Length; j++) mass[dofs[i], dofs[j]] += values[i, j] * factor;
            }
            var axial = new double[,] { { 2, 1 }, { 1, 2 } };
            put(new[] { 0, 6 }, axial, m * L / 6);
            // Torsion uses the axial pattern scaled by (I2 + I3)/A, the squared polar radius of
            // gyration built from the two bending inertias.
            put(new[] { 3, 9 }, axial, m * L / 6 * (Section.I2 + Section.I3) / Section.A);
            // Cubic-beam consistent mass terms 156, 22L, 54, 13L, 4L² and 3L², all over 420. The
            // sign is −1 for the plane whose rotations are DOFs 4 and 10, so the
            // translation–rotation coupling follows the right-hand rule in both planes.
            double[,] bend(int sign)
            {
                double a = 22 * L * sign, b = 13 * L * sign;
                return new double[,] { { 156, a, 54, -b }, { a, 4 * L * L, b, -3 * L * L }, { 54, b, 156, -a }, { -b, -3 * L * L, -a, 4 * L * L } };
            }
            put(new[] { 1, 5, 7, 11 }, bend(1), m * L / 420);
            put(new[] { 2, 4, 8, 10 }, bend(-1), m * L / 420);
            return mass;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Matrix GetGeometricMatrisLocal(LoadCase loadcase, double normalforcescale = 1)
        {
            // The axial force comes from GetAxialForce and is multiplied by normalforcescale
            // before the matrix is built.
            return GetGeometricMatrisLocal(GetAxialForce(loadcase) * normalforcescale, loadcase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Matrix GetGeometricMatrisLocal(double T, LoadCase loadcaseforstate)
        {
            // Geometric stiffness of the axial force T (tension positive) for the transverse displacements.
            double L = Length;
            var kg = new Matrix(12);
            // Example: T 30, L 1 give the factor T/(30L) = 1, so kg[1,1] = 36 and kg[1,5] = 3. The
            // axial and torsional DOFs 0, 3, 6 and 9 stay zero, and the two blocks share no DOF,
            // so plain assignment overwrites nothing.
            double[,] block(int sign)
            {
                double a = 3 * L * sign;
                return new double[,] { { 36, a, -36, a }, { a, 4 * L * L, -a, -L * L }, { -36, -a, 36, -a }, { a, -L * L, -a, 4 * L * L } };
            }
            foreach (var (dofs, sign) in new[] { (new[] { 1, 5, 7, 11 }, 1), (new[] { 2, 4, 8, 10 }, -1) })
            {
                var values = block(sign);
                for (int i = 0; i < 4; i++)
                    for (int j = 0; j < 4; j++) kg[dofs[i], dofs[j]] = values[i, j] * T / (30 * L);
            }
            return kg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetBucklingForce(LoadCase loadcase)
        {
            FrameStateStiffnes stiffstate = loadcase.TotalAnalysisState.FrameSectionStatedict[this];

            return GetBucklingForce(loadcase, stiffstate);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetBucklingForce(LoadCase loadcase, FrameStateStiffnes statestifnes)
        {
            // Returns the element's axial force for the case.
            return GetAxialForce(loadcase);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double GetBucklingForce_eski_hızlandırma(LoadCase loadcase)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double GetBucklingForce_eski_hızlandırma(LoadCombination combination)
        {
            return 0;
        }

        /// <summary>
        /// The 3×3 rotation from LocalAxes is copied into both diagonal blocks, one for a node's
        /// translations and one for its rotations. The off-diagonal blocks stay zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Matrix CreateGlobalToLocalMatrix6x6()
        {
            var r = LocalAxes();
            var t = new Matrix(6);
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++) t[i, j] = t[i + 3, j + 3] = r[i, j];
            return t;
        }

        #endregion GetMatrix

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ZENTEZO.Numerics.LinearAlgebra.SymmetricMatrix create2d_buckling_mat_notshear(double fiy, double L)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ZENTEZO.Numerics.LinearAlgebra.SymmetricMatrix create2d_buckling_mat_endrelease(double fiy, double L, float? startelastikbağ, float? endelastikbağ)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private BaseMatrix create2d_buckling_mat(double fiy, double L, float? d1, float? r1, float? d2, float? r2)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculateendreleases(LoadCaseBase loadcasebase, out double q1, out double q2, out double q3, out double q4,
            out double q5, out double q6, out double q7, out double q8, out double q9, out double q10, out double q11, out double q12)
        {
            q1 = 1;
            q2 = 1;
            q3 = 1;
            q4 = 1;
            q5 = 1;
            q6 = 1;
            q7 = 1;
            q8 = 1;
            q9 = 1;
            q10 = 1;
            q11 = 1;
            q12 = 1;
        }

		/// <summary>
		/// Straight-line distance between the current node coordinates, recomputed on every read
		/// with no caching. Example: (0,0,0) to (3,0,4) gives 5.
		/// </summary>
		public double Length
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				double X = node1.X - node2.X;
				double Y = node1.Y - node2.Y;
				double Z = node1.Z - node2.Z;
				double L = Math.Sqrt(X * X + Y * Y + Z * Z);

				return (L);
			}
		}

		#region GetState

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override Vector GetLocalDisplacement(LoadCase loadcase, bool usestagedanalysis = true)
        {
            if (loadcase is LoadCaseResponseSpectrum)
            {
                throw new Exception(ExceptionDefinitions.LoadCaseResulst13);
            }
            else
            {
                // Node1's six displacements, then Node2's (global; a restrained one, -1, is 0), turned
                // into the element's local axes.
                var vector = new Vector(12);
                loadcase.GetDisplacment(this, GetDisplacementIndex(), vector, usestagedanalysis);
                return GetTransformationMatrix() * vector;
            }
        }

        /// <summary>
        /// Bu fonksiyon yeni kütüphaneden sonra yönetici fonksiyon haline getirildi.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameResult GetResult(LoadCase loadcase)
        {
            // Delegates with bendingscale 1 and force calculation on.
            return GetResult(loadcase, 1, true);
        }

        /// <summary>
        /// Bu fonksiyon yeni kütüphaneden sonra yönetici fonksiyon haline getirildi.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameResult GetResult(LoadCase loadcase, float bendingscale = 1, bool iscalculateforce = true)
        {
            // One result per case, kept until the element's results are cleared; a response spectrum
            // case gives its envelope of the modes.
            if (!sonuctut.TryGetValue(loadcase, out var result))
            {
                // A combination other than a plain sum combines its cases' forces.
    if (loadcase is LoadCaseResponseSpectrum spectrum)
        result = new FrameResultResponceSpectrum(this, spectrum);
    else if (loadcase is LoadCombination combination && (combination.Code != CombinationCodes.LinearAdd || System.Linq.Enumerable.Any(combination.LoadCases, c => c is LoadCaseResponseSpectrum)))
        result = new FrameComboResult(this, combination);
    else
        result = new Results.FrameResultStatic(this, loadcase);
                // The cache is keyed by the case alone, and bendingscale and iscalculateforce
                // reach none of the result constructors, so a later call with other values returns
                // the stored result.
                sonuctut[loadcase] = result;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CalculateBucklingStress(LoadCase result, out double stress2, out double stress3)
        {
            stress2 = 0;
            stress3 = 0;
        }

        #endregion GetState

        /// <summary>
        /// Gives the same matrix as GetTransformationMatrix, the global-to-local rotation of all
        /// twelve DOFs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Matrix CreateGlobalToLocalMatrix()
        {
            return GetTransformationMatrix();
        }

        /// <summary>
        /// Each end's moment rows gain the cross product of its offset with that end's forces: Mx
        /// gains oY·Fz − oZ·Fy, and likewise for My and Mz. Example: a start offset (0, 0, 0.5)
        /// with Fy 10 changes Mx by −5. The forces are unchanged, and a null offset leaves that end
        /// as identity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Matrix CreateNodeToGraphicPointMatrix(Vector3d? Startofset, Vector3d? Endofset)
        {
            // Node forces to the forces at the offset end points: each end's moments take the arm of its offset.
            var t = new Matrix(12);
            for (int i = 0; i < 12; i++) t[i, i] = 1;
            foreach (var (offset, start) in new[] { (Startofset, 0), (Endofset, 6) })
            {
                if (offset == null) continue;
                var o = offset.Value;
                t[start + 3, start + 1] = -o.Z; t[start + 3, start + 2] = o.Y;
                t[start + 4, start + 0] = o.Z; t[start + 4, start + 2] = -o.X;
                t[start + 5, start + 0] = -o.Y; t[start + 5, start + 1] = o.X;
            }
            return t;
        }

        #endregion Methods
    }
};
