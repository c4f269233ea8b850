using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.Truses;
using ZENTEZO.Structures.StructureGroups.Truses.GeneralTrusses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZENTEZO.Structures.AutoConnections.Truses
{
    public partial class TrussConnectionCreater : AutoConnectionCreaterBase
    {
        bool iscreateinnerconnectionforside;
        ConnectionTypeLinker cuc;
        ConnectionTypeLinker cud;
        ConnectionTypeLinker cue;
        ConnectionTypeLinker cuf;
        TwoTrussMode bottommode, topmode;

        public TrussConnectionCreater()
        {
        }

        public override string Caption => null;

        public bool IsCreteInnerConnectionForSide { get => true;  set { } }

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return null;
        }




        void createdefaultautoconnection()
        {
        }
        
        public ConnectionTypeLinker InnerConType
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public ConnectionTypeLinker SideConType
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public ConnectionTypeLinker TopConnectionSingle
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        public ConnectionTypeLinker TopConnectionDouble
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public TwoTrussMode BottomMode { get => default(TwoTrussMode); set { } }
        public TwoTrussMode TopMode { get => default(TwoTrussMode); set { } }
    }

   

    public partial class TrussPointCreater
    {












    }




}
