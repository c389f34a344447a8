/*
 * Maps ACT_WEIGHT_LIMITSTOP rows for LINQ to SQL reads. Each row is one weight pair, keyed by
 * model, size and both limit stop IDs together.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name="ACT_WEIGHT_LIMITSTOP")]
  public class ActWeightLimitstop
  {
    [Column(Name="ACT_MODEL_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int ActModelID { get; private set; }

    [Column(Name="ACT_SIZE_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int ActSizeID { get; private set; }

    [Column(Name="UP_LIMIT_STOP_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int UpLimitStopID { get; private set; }

    [Column(Name="DOWN_LIMIT_STOP_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int DownLimitStopID { get; private set; }

    /// <summary>
    /// Stored as double, like the other ACT_WEIGHT mappings, while the ACCY and BODY weight
    /// mappings use float.
    /// </summary>
    [Column(Name="WT_IMPERIAL", IsPrimaryKey=false, CanBeNull=false)]
    public double WtImperial { get; private set; }

    [Column(Name="WT_METRIC", IsPrimaryKey=false, CanBeNull=false)]
    public double WtMetric { get; private set; }
  }
}
