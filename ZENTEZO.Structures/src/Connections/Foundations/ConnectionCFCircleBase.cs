using ZENTEZO.Structures.Connections.Connectors;
using ZENTEZO.Structures.Connections.ConnectionParts;
using ZENTEZO.Structures.Connections.ConnectionParts.BaseParts;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Foundation;
using ZENTEZO.Structures.StructureElements.Frames;
using System;
using System.Linq;

namespace ZENTEZO.Structures.Connections.Foundations
{
    /// <summary>
    /// Shared base for the circular column-to-foundation connections. It holds the anchor, the
    /// radial base plate and the concrete pedestal, plus the column and the anchorable concrete
    /// element they attach to.
    /// </summary>
    public abstract partial class ConnectionCFCircleBase : Connection
    {
        public AnchorFoundBasePlateCircle Anchor { get; set; }
        public ConnectionParts.EndPlate.PartPlateColumnBaseRadial BasePlate { get; set; }
        public ConnectionParts.EndPlate.PartPlateColumnBaseConcrete concrete { get; set; }

        /// <summary>
        /// Taban levhasını bütüne aktarma oranı
        /// 0-1 arası bir değer
        /// </summary>
        public float TabanLevhasıKaynakAktarımOranı
        {
            // Reads and writes through concrete.Welds, so concrete must be assigned before this
            // property is used. The value is kept in the 0 to 1 range.
            get => concrete.Welds.TabanLevhasıKaynakAktarımOranı;
            set => concrete.Welds.TabanLevhasıKaynakAktarımOranı=value;
        }

        /// <summary>
        /// Wraps the single column in a one-element array so both overloads take the same
        /// GenericCreateConnection path.
        /// </summary>
        public void CreateConnection(StructureElements.Frames.Frame column, StructureElements.Foundation.IAncharableObject temel)
        {
            //Bir column kolon array'i oluştuuluyor
            var array = new ZENTEZO.Structures.StructureElements.Frames.Frame[] { column };
            this.GenericCreateConnection(array, temel);
        }

        public void CreateConnection(StructureElements.Frames.Frame[] column, StructureElements.Foundation.IAncharableObject temel)
        {
            this.GenericCreateConnection(column, temel);
        }

        public override string ConnectionType => "FC1";
        

        #region OBJE OLUŞTURUCU REFLECTIONLA OLUŞTURMA FUNCTIONLARI

        /// <summary>
        /// Builds the creation parameters in a fixed order: the column array at index 0 and the
        /// concrete element at index 1. CreateWithConcturcutionparameters reads them back by those
        /// indexes.
        /// </summary>
        public override ConnectionCreaterParameterBase[] GetConstructorparameter()
        {
            ConnectionCreaterParameterFrameArray framearray = new ConnectionCreaterParameterFrameArray();
            ConnectionCreaterParameterConcreteElement concreteelement_temel = new ConnectionCreaterParameterConcreteElement();

            concreteelement_temel.Name = "Concrete Element";

            framearray.ConstraintType = ConctraintFeedBack.ConstraintType.Significant;
            concreteelement_temel.ConstraintType = ConctraintFeedBack.ConstraintType.Significant;


            #region ConstrainetType Getirme

            // These replace the Significant values set just above with the constraint type already
            // recorded for each property.
            framearray.ConstraintType = GetConstraintTypeOrThis(nameof(Columns));
            concreteelement_temel.ConstraintType = GetConstraintTypeOrThis(nameof(AnchorConcreteElement));

            #endregion

            this.ConstructParameterValueSetter(out framearray.Value, out framearray.SelectableTypes);
            this.ConstructParameterValueSetter(out concreteelement_temel.Value, out concreteelement_temel.SelectableTypes);

            var par = new ConnectionCreaterParameterBase[] { framearray, concreteelement_temel };

            return par;
        }

        /// <summary>
        /// Returns false and leaves Columns and AnchorConcreteElement unchanged when the first
        /// parameter is not valid. The array must hold a frame array parameter at index 0 and a
        /// concrete element parameter at index 1, or the casts throw InvalidCastException.
        /// </summary>
        public override bool CreateWithConcturcutionparameters(ConnectionCreaterParameterBase[] parameters)
        {
            bool flag = true;

            if (parameters[0].IsValid == true)
            {


                var par = (ConnectionCreaterParameterFrameArray)parameters[0];
                var par2 = (ConnectionCreaterParameterConcreteElement)parameters[1];

                this.Columns = (StructureElements.Frames.Frame[])par.Value;
                this.AnchorConcreteElement = (StructureElements.Foundation.IAncharableObject)par2.Value;
            }
            else
            {
                flag = false;
            }

            return flag;
        }

        public override void CreateSampleConnection()
        {
        }

        #endregion

        #region OBJECTELEMENTS

        //uygulanacak olan objeleri alan arrayler
        public Frame[] Columns { get { return mColumns; } set { SetProperty(ref mColumns, value, nameof(Columns)); } }
        private Frame[] mColumns;

        public IAncharableObject AnchorConcreteElement { get { return manchorConcreteElement; } set { SetProperty(ref manchorConcreteElement, value, nameof(AnchorConcreteElement)); } }
        private IAncharableObject manchorConcreteElement;




        #endregion



        #region SETPARTFUNCTIONS

        //bSetFEMPARTS base class'taki fonksyiondur.
        //sadece bu kısım değiştirilecek yeni yapıya göre

        public override void SetPartsInner()
        {
            //temel pleytini ilk önce hesaplayalım.

            this.CreateOffsetedColumns();

            ConnectionParts.EndPlate.PartPlateColumnBaseRadial plate = new ConnectionParts.EndPlate.PartPlateColumnBaseRadial();

            // One end cut, at the base plate: the column stands on its top face.
            this.CreateColumnCut(plate);

            RectOfsetInfo[] tt = ColumnEndCuts.Select((x) => x.GetRectProperties()).ToArray();



            //kolon-temel kesitinden elde edilebilen en büyük dikdörtgen > temel plate büyüklüğü
            //çünkü estetik açıdan temel anchor pleytleri hariç kolondan küçük olamaz.

            // The anchors keep their settings (radius, rays) from one build to the next.
            AnchorFoundBasePlateCircle anchor = Anchor ?? new AnchorFoundBasePlateCircle();
            // The plate is the largest cut extent plus anchor margin and thickness, and the reach of
            // the parts on it (PlateReach), on both sides.
            // For example, 300 + (40 + 20) * 2 = 420.
            plate.Height = tt.Max((x) => (x.Top - x.Bottom)) + (anchor.Margin + anchor.Thickness + PlateReach) * 2;
            plate.Width = tt.Max((x) => (x.Right - x.Left)) + (anchor.Margin + anchor.Thickness + PlateReach) * 2;


            //Anchorlarda;
            anchor.SetFromColumnCut(ColumnEndCuts[0]);

            anchor.SetCordinatesWRTColumn( new Point(0, 0).GetTranslatedPoint( plate.Width / 2,0));
            plate.SetCordinatesWRTColumn(new Point(0, 0));

            Anchor = anchor;
            BasePlate = plate;
            concrete = new ConnectionParts.EndPlate.PartPlateColumnBaseConcrete();
            concrete.SetCordinatesWRTColumn(plate.CordinatesWRTColumn);
            // Concrete rounds the plate up to the next multiple of 100, so 420 becomes 500. Its
            // thickness is 0.4 of that width, 200.
            concrete.Height = (float)(Math.Ceiling((float)plate.Height / 100) * 100);
            concrete.Width = (float)(Math.Ceiling((float)plate.Width / 100) * 100);
            concrete.Thickness = concrete.Width * 0.4f;



            Anchor.SetParents(this);
            BasePlate.SetParents(this);
            concrete.SetParents(this);

            // Queues the cut of the anchored concrete element by the pedestal, so it is added on
            // every rebuild.
            cutToMake.Add( new ConnectionCuts.CutBaseConcretePlate(AnchorConcreteElement, concrete));
        }



        /// <summary>
        /// How far the base plate reaches beyond the column for the parts the connection stands
        /// on it (its gussets); none for the plain base.
        /// </summary>
        protected virtual float PlateReach => 0;

        /// <summary>
        /// Kolon end kesitinden çıkarılıcak olan parça
        /// </summary>
        public ConnectionCuts.CutFrameElementPlane[] ColumnEndCuts
        {
            get { return mColumnEndCuts; }
            set { SetProperty(ref mColumnEndCuts, value); }
        }
        private ConnectionCuts.CutFrameElementPlane[] mColumnEndCuts;

        

        /// <summary>
        /// kolon end kesitlerinden çıkarılıcak olan parçayı seçip, seçilenlere offset vererek çıkaracak bir yapı
        /// Not:Ofsetlerden bir tanesi 0 olmalı.
        /// </summary>
        /// <param name="ofsetplates"></param>
        protected void CreateColumnCut(params PartPlate[] ofsetplates)
        {
            int n = ofsetplates.Length;


            var tt = ofsetplates.Select((x) => new ConnectionCuts.CutFrameElementPlane(SingleColumn, x, true)).ToArray();

            this.ColumnEndCuts = new ConnectionCuts.CutFrameElementPlane[n];
            this.ColumnEndCuts = tt;

            for (int i = 0; i < tt.Length; i++)
            {

                cutToMake.Add(tt[i]);
            }

        }

        /// <summary>
        /// Throws when Columns is null or empty. The init and delete branches below always leave
        /// one frame in it.
        /// </summary>
        protected Frame SingleColumn { get { return Columns[0]; } }

        #endregion




        #region CONSTIRIANSFUNTİONAL



        /// <summary>
        /// Subclasses call this first and then run their own switch on the same feedback.
        /// </summary>
        protected override void SetConstraint(ConctraintFeedBack feedback)
        {
            this.feedback = feedback;

            switch (feedback.Type)
            {
                case ConctraintFeedBack.perform.init:


                    #region INIT

                    // Init gives the connection a placeholder frame and a cuboid concrete element
                    // so parts can be built before real elements are picked.
                    Columns = new[] { new ZENTEZO.Structures.StructureElements.Frames.Frame() };

                    AnchorConcreteElement = new CuboidConcreteElement();


                    forceAtConnection = new ZENTEZO.Structures.Loads.LoadOnJoint();

                    forceAtConnection.SetParents(this);


                    //kolon veya temel kesitlerinden birinde olan yapıyı burada kolona aktarıyoruz.
                    this.UpdateSingleColumn();

                    #endregion

                    // Marks the feedback as handled. Subclass overrides run after this, so they
                    // see NA instead of init.
                    feedback.Type = ConctraintFeedBack.perform.NA;

                    break;
                case ConctraintFeedBack.perform.add:


                    #region add

                    if (feedback.Sender == nameof(Columns))
                    {
                        this.UpdateSingleColumn();

                    }

                    #endregion

                    break;
                case ConctraintFeedBack.perform.remove:
                    break;




                case ConctraintFeedBack.perform.delete:


                    #region delete

                    if (feedback.Sender == nameof(Columns))
                    {
                        // A deleted column is replaced by an empty frame rather than null, so
                        // SingleColumn keeps returning a frame.
                        Columns = new[] { new ZENTEZO.Structures.StructureElements.Frames.Frame() };
                        //tabanedetelerindendir.
                        //tabanedetleri önce silersek bunu işleme sokmayız.
                        //bunu kolon silinince boş bir kolon atıyoruz.
                        this.UpdateSingleColumn();


                    }
                    break;
                #endregion
                case ConctraintFeedBack.perform.mirror:


                    #region mirror

                    // feedback.Value must be a tMirrorAxis here or the cast throws. Only the base
                    // plate coordinates are mirrored.
                    var m_axis = (tMirrorAxis)feedback.Value;

                    var val = (BasePlate.CordinatesWRTColumn).MirrorMH(SingleColumn, m_axis);
                    BasePlate.SetCordinatesWRTColumn(val);

                    if (feedback.Sender == "CuboidConcreteElements")
                    {
                        this.UpdateSingleColumn();
                    }

                    #endregion

                    break;
                default:


                    break;
            }
        }

        /// <summary>
        /// Only frames in Columns are passed to MakeSameThickness. A null or empty array does
        /// nothing.
        /// </summary>
        private void UpdateSingleColumn()
        {
            //bu yapıya girmek için 2 durum vardır.
            //1.durum bütün herhangi bir kolon boş değilse
            //2.durum kolon boşsa ama betonu atayıp ,sonra beton silinmiş ise
            //bu durumda null veya Cuboid olabilir.

            if (Columns != null && Columns.Length>0)
            {
                var f = Columns.Where((x) => (x is ZENTEZO.Structures.StructureElements.Frames.Frame)).ToArray();

                if (f.Length > 0)
                {
                    ZENTEZO.Structures.StructureElements.Frames.Frame.MakeSameThickness(f);
                }
            }
        }

        /// <summary>
        /// Always returns null; this connection reports no node location.
        /// </summary>
        public override NodeLocation FindNodeLocation(ZENTEZO.Structures.StructureElements.Frames.Frame frame)
        {
            return null;
        }


        #endregion

        protected override FemModels.ConnectionFemModelInfo GetFemModelInfoInner()
        {
            return CreateBaseFemModelInfo(Columns, AnchorConcreteElement, BasePlate);
        }
    }
}
