/*
 * Exposes the dimension, weight and DDP lookup tables as LINQ to SQL tables over an OLE DB
 * connection built from one connection string.
 */
using System.Data.OleDb;
using System.Data.Linq;

namespace FenriMex
{
    public class DimDB : DataContext
    {
        /// <summary>
        /// DataContext fills each public Table field when it is constructed, so none of these needs
        /// explicit assignment.
        /// </summary>
        public Table<BodyDim> BodyDim;
        public Table<BodyWeight> BodyWeight;
        public Table<BonnetWeight> BonnetWeight;
        public Table<ActDim> ActDim;
        public Table<ActDimSpring> ActDimSpring;
        public Table<ActDimTravel> ActDimTravel;
        public Table<ActWeight> ActWeight;
        public Table<ActWeightCv> ActWeightCv;
        public Table<ActWeightSpring> ActWeightSpring;
        public Table<ActWeightTravel> ActWeightTravel;
        public Table<ActWeightLimitstop> ActWeightLimitstop;
        public Table<AccyDim> AccyDim;
        public Table<AccyWeight> AccyWeight;
        public Table<DDPM> DDPM;
        public Table<DDPDimM> DDPDimM;
        public Table<DDPCvL> DDPCvL;
        public Table<DDPDimCvMap> DDPDimCvMap;
        public Table<DDPDimActMap> DDPDimActMap;
        public Table<DDPDimActHwMap> DDPDimActHwMap;
        public Table<DDPDimAccyMap> DDPDimAccyMap;

        /// <summary>
        /// The string must be an OLE DB connection string; DataContext opens the connection as
        /// queries run.
        /// </summary>
        public DimDB(string connectionInfo)
            : base(new OleDbConnection(connectionInfo))
        { }
    }
}
