using ZENTEZO.SolidL;
using ZENTEZO.Graphics;
using ZENTEZO.Structures.Connections;
using ZENTEZO.Structures.FemModels;
using ZENTEZO.Structures.StructureElements.Frames;
using ZENTEZO.Structures.StructureGroups.BraceGroups;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ZENTEZO.Structures.AutoConnections
{
    public partial class BraceConnectionCreater : AutoConnectionCreaterBase
    {

        ConnectionTypeLinker ctq;
        ConnectionTypeLinker ctr;
        ConnectionTypeLinker cts;
        public BraceConnectionCreater()
        {
        }
        public override string Caption { get; }

        public override ConnectionTypeLinker[] GetConnectionTips()
        {
            return null;
        }
        void CreateDefaultConnection()
        {
        }
        public  ConnectionTypeLinker ConnectionTypeSide
        {
            get
            {
                return null;
            }
            set
            {
            }

        }

        public ConnectionTypeLinker ConnectionTypeMid
        {
            get
            {
                return null;
            }
            set
            {
            }

        }
        public ConnectionTypeLinker ConnectionTypePurlinGirt
        {
            get
            {
                return null;
            }
            set
            {
            }

        }


        public override ForceConnectElementInfoBase[] GetConstraints(object[] objects)
        {
            return null;
        }
        #region Create Connections
       

       
        BraceMainConnectionInfo[] combineresults(BraceMainConnectionInfo[] infos)
        {
            return null;
        }

        /// <summary>
        /// Merges records that lie within 0.1 of each other. The flag reports whether any merge
        /// happened, so the caller can decide to run another pass. A record with no partner is
        /// passed through unchanged.
        /// </summary>
        BraceMidInfo[] combineresultsMid(BraceMidInfo[] infos, out bool combinecreated)
        {
            List<BraceMidInfo> l = new List<BraceMidInfo>();
            combinecreated = false;
            foreach (var inf in infos)
            {
                if (inf.IsCombined)
                    continue;

                // Takes only the first successful merge partner. Any further candidates for the
                // same record are left for later passes.
                var union = infos.Where(t => !t.IsCombined && t != inf).Select(t => inf.Combine(t, 0.1)).FirstOrDefault(t => t != null);
                if (union != null)
                {
                    combinecreated = true;
                    l.Add(union);
                }
                else if (!inf.IsCombined)
                    l.Add(inf);
            }

            return l.ToArray();
        }





        #endregion


    }




    public partial class BraceMidInfo
    {
        public bool IsCombined;
        
        ConnectionTypeLinker ctt;
        ConnectionTypeLinker ctu;
        public BraceMidInfo(ConnectionTypeLinker contype, ConnectionTypeLinker purlingirtcon)
        {
            ConType = contype;
            ConTypePurlinGirt = purlingirtcon;
        }

        public ConnectionTypeLinker ConType
        {
            get
            {
                return null;
            }
            set
            {
            }

        }
        public ConnectionTypeLinker ConTypePurlinGirt
        {
            get
            {
                return null;
            }
            set
            {
            }
        }


        public Vector3d Loacation  { get; set; }

        public Frame[] Frames { get;  set; }
        Frame PurlinGirtFrame { get; set; }

        public BraceMidInfo Combine(BraceMidInfo other, double disttolerance)
        {
            return null;
        }


        void FindAşıkKuşakFrame()
        {
        }
    }

    public partial class BraceMainConnectionInfo
    {
        public BraceMainConnectionInfo(ConnectionTypeLinker contype)
        {
            ConType = contype;
        }


        public bool IsCombined;
        public Vector3d Loacation { get; set; }
        public Frame[] BraceFrames { get; set; }
        public Frame MainFrame { get; set; }

        ConnectionTypeLinker cub;

        public ConnectionTypeLinker ConType
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public BraceMainConnectionInfo Combine(BraceMainConnectionInfo other, double disttolerance)
        {
            return null;
        }


    }
}
