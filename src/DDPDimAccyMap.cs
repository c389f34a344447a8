/*
 * Maps rows of the DDPDIM_ACCY_MAP table to objects through LINQ to SQL attributes, so DimDB can
 * query accessory-to-dimension links. Each row carries integer IDs and two required text values.
 */
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;

namespace FenriMex
{
    /// <summary>
    /// Three columns are marked IsPrimaryKey, so a row's identity is the combination of
    /// ACCY_MODEL_ID, DDP_ID and DDPDIM_ID, not any single one.
    /// </summary>
    [Table(Name = "DDPDIM_ACCY_MAP")]
    public class DDPDimAccyMap
    {
        private int _ACCY_MODEL_ID;      // integer - primary key
        [Column(Name = "ACCY_MODEL_ID", IsPrimaryKey = true, CanBeNull = false)]
        public int AccyModelID { get { return _ACCY_MODEL_ID; } private set { _ACCY_MODEL_ID = value; } }

        private int _ACCY_MODEL_REF;     // integer
        [Column(Name = "ACCY_MODEL_REF", IsPrimaryKey = false, CanBeNull = false)]
        public int AccyModelRef { get { return _ACCY_MODEL_REF; } private set { _ACCY_MODEL_REF = value; } } 

        private int _DDP_ID;             // integer - primary key
        [Column(Name = "DDP_ID", IsPrimaryKey = true, CanBeNull = false)]
        public int DDPID { get { return _DDP_ID; } private set { _DDP_ID = value; } }

        private int _DDPDIM_ID;          // integer - primary key
        [Column(Name = "DDPDIM_ID", IsPrimaryKey = true, CanBeNull = false)]
        public int DDPDimID { get { return _DDPDIM_ID; } private set { _DDPDIM_ID = value; } }

        private string _DDPDIM_REF;       // text
        /// <summary>
        /// CanBeNull is false on both text columns, so the mapping treats an empty value as text
        /// and never as null.
        /// </summary>
        [Column(Name = "DDPDIM_REF", IsPrimaryKey = false, CanBeNull = false)]
        public string DDPDimRef { get { return _DDPDIM_REF; } private set { _DDPDIM_REF = value; } }

        private string _DDPDIM_CALC_TEXT; // text
        [Column(Name = "DDPDIM_CALC_TEXT", IsPrimaryKey = false, CanBeNull = false)]
        public string DDPDimCalcText { get { return _DDPDIM_CALC_TEXT; } private set { _DDPDIM_CALC_TEXT = value; } }
    }
}
