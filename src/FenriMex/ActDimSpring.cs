/*
 * Maps ACT_DIM_SPRING rows for LINQ to SQL reads, one named dimension value per row. A row is
 * identified by five key columns together: ACT_MODEL_ID, ACT_SIZE_ID, SPRING_RANGE_ID,
 * HANDWHEEL_ID and DIM_NAME, which are not adjacent in the class.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name="ACT_DIM_SPRING")]
  public class ActDimSpring
  {
    

    [Column(Name="ACT_MODEL_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int ActModelID { get; private set; }

    [Column(Name="ACT_SIZE_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int ActSizeID { get; private set; }

    [Column(Name="SPRING_RANGE_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int SpringRangeID { get; private set; }

    /// <summary>
    /// SPRING_RANGE_LOW and SPRING_RANGE_HIGH are not key columns, so two rows cannot differ only
    /// in these bounds. SPRING_RANGE_ID alone places the range in the key.
    /// </summary>
    [Column(Name="SPRING_RANGE_LOW", IsPrimaryKey = false, CanBeNull = false)]
    public double SpringRangeLow { get; private set; }

    [Column(Name="SPRING_RANGE_HIGH", IsPrimaryKey=false, CanBeNull=false)]
    public double SpringRangeHigh { get; private set; }

    [Column(Name="HANDWHEEL_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int HandwheelID { get; private set; }

    [Column(Name="DIM_NAME", IsPrimaryKey = true, CanBeNull = false)]
    public string DimName { get; private set; }

    [Column(Name="DIM_DESC", IsPrimaryKey = false, CanBeNull = false)]
    public string DimDesc { get; private set; }

    [Column(Name="DIM_IMPERIAL", IsPrimaryKey = false, CanBeNull = false)]
    public double DimImperial { get; private set; }

    [Column(Name="DIM_METRIC", IsPrimaryKey = false, CanBeNull = false)]
    public double DimMetric { get; private set; }

     
  }
}
