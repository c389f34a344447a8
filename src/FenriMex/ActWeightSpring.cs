/*
 * Maps ACT_WEIGHT_SPRING rows for LINQ to SQL reads. ACT_MODEL_ID, ACT_SIZE_ID and SPRING_RANGE_ID
 * form the key, while the model text and range bounds ride along as non-key columns.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name="ACT_WEIGHT_SPRING")]
  public class ActWeightSpring
  {
    [Column(Name = "ACT_MODEL_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int ActModelID { get; private set; }

    [Column(Name = "ACT_MODEL", IsPrimaryKey = false, CanBeNull = false)]
    public string ActModel { get; private set; }

    [Column(Name = "ACT_SIZE_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int ActSizeID { get; private set; }

    [Column(Name = "SPRING_RANGE_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int SpringRangeID { get; private set; }

    /// <summary>
    /// Because the bounds are not in the key, at most one pair of bounds exists for each spring
    /// range ID of a given model and size.
    /// </summary>
    [Column(Name = "SPRING_RANGE_LOW", IsPrimaryKey = false, CanBeNull = false)]
    public double SpringRangeLow { get; private set; }

    [Column(Name="SPRING_RANGE_HIGH", IsPrimaryKey=false, CanBeNull=false)]
    public double SpringRangeHigh { get; private set; }
    
    [Column(Name="WT_IMPERIAL", IsPrimaryKey=false, CanBeNull=false)]
    public double WtImperial { get; private set; }

    [Column(Name="WT_METRIC", IsPrimaryKey=false, CanBeNull=false)]
    public double WtMetric { get; private set; }
  }
}
