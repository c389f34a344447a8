/*
 * Maps ACCY_WEIGHT rows for LINQ to SQL reads, keyed by the ACCY_TYPE_ID and ACCY_MODEL_ID pair,
 * so each pair has at most one weight row, read-only to callers.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name = "ACCY_WEIGHT")]
  public class AccyWeight
  {
    [Column(Name = "ACCY_TYPE_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int AccyTypeID { get; private set; }

    [Column(Name = "ACCY_MODEL_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int AccyModelID { get; private set; }

    [Column(Name = "WT_IMPERIAL", IsPrimaryKey = false, CanBeNull = false)]
    public float WtImperial { get; private set; }

    [Column(Name = "WT_METRIC", IsPrimaryKey = false, CanBeNull = false)]
    public float WtMetric { get; private set; }
  }
}
