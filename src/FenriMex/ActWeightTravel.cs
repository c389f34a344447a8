/*
 * Maps ACT_WEIGHT_TRAVEL rows for LINQ to SQL reads. The five key columns match those of
 * ACT_DIM_TRAVEL except DIM_NAME, giving one weight pair per combination.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name="ACT_WEIGHT_TRAVEL")]
  public class ActWeightTravel
  {
    [Column(Name="ACT_MODEL_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int ActModelID { get; private set; }

    [Column(Name="ACT_SIZE_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int ActSizeID { get; private set; }

    [Column(Name="TRAVEL_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int TravelID { get; private set; }

    [Column(Name="HANDWHEEL_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int HandwheelID { get; private set; }

    [Column(Name="VOLUME_CHAMBER_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int VolumeChamberID { get; private set; }

    /// <summary>
    /// Stored as double. The imperial and metric weights are independent columns with no conversion
    /// in this mapping.
    /// </summary>
    [Column(Name="WT_IMPERIAL", IsPrimaryKey=false, CanBeNull=false)]
    public double WtImperial { get; private set; }

    [Column(Name="WT_METRIC", IsPrimaryKey=false, CanBeNull=false)]
    public double WtMetric { get; private set; }
  }
}
