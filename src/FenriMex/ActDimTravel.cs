/*
 * Maps ACT_DIM_TRAVEL rows for LINQ to SQL reads. Six key columns together identify each row, and
 * unlike the other dimension mappings there is no DIM_DESC column here.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name="ACT_DIM_TRAVEL")]
  public class ActDimTravel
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

    [Column(Name="DIM_NAME", IsPrimaryKey = true, CanBeNull = false)]
    public string DimName { get; private set; }

    /// <summary>
    /// Stored as double, wider than the float used by ACCY_DIM and BODY_DIM, so code mixing these
    /// tables works with two precisions.
    /// </summary>
    [Column(Name="DIM_IMPERIAL", IsPrimaryKey = false, CanBeNull = false)]
    public double DimImperial { get; private set; }

    [Column(Name="DIM_METRIC", IsPrimaryKey = false, CanBeNull = false)]
    public double DimMetric { get; private set; }

    
  }
}
