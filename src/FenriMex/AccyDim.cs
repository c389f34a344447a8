/*
 * Maps rows of the ACCY_DIM table for LINQ to SQL reads. Each instance is one row, filled in by
 * the mapping through the private setters, so callers only read the values. Five key columns
 * together identify a row.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name = "ACCY_DIM")]
  public class AccyDim
  {
    [Column(Name = "ACT_MODEL", IsPrimaryKey = true, CanBeNull = false)]
    public string ActModel { get; private set; }

    [Column(Name = "ACT_SIZE_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int ActSizeID { get; private set; }

    [Column(Name = "ACCY_TYPE_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int AccyTypeID { get; private set; }

    [Column(Name = "ACCY_MODEL_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int AccyModelID { get; private set; }

    [Column(Name = "DIM_NAME", IsPrimaryKey = true, CanBeNull = false)]
    public string DimName { get; private set; }

    [Column(Name = "DIM_DESC", IsPrimaryKey=false, CanBeNull = false)]
    public string DimDesc { get; private set; }

    /// <summary>
    /// Stored as float, so values carry single precision. The imperial and metric values are
    /// separate columns, and nothing here converts one into the other.
    /// </summary>
    [Column(Name = "DIM_IMPERIAL", IsPrimaryKey=false, CanBeNull = false)]
    public float DimImperial { get; private set; }

    [Column(Name = "DIM_METRIC", IsPrimaryKey=false, CanBeNull = false)]
    public float DimMetric { get; private set; }
  
  }
}
