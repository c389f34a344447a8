/*
 * Maps BODY_DIM rows for LINQ to SQL reads, one named dimension per row. Only the ID column is a
 * key, so identity goes by ID alone, and the many descriptive ID columns act as plain filters that
 * may repeat across rows. Values are set by the mapping and are read-only to callers.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name = "BODY_DIM")]
  public class BodyDim
  {
    /// <summary>
    /// The single key column. Two rows can share every other column value and still be distinct.
    /// </summary>
    [Column(Name = "ID", IsPrimaryKey = true, CanBeNull = false)]
    public int ID { get; private set; }

    [Column(Name = "PRODUCT_LINE", IsPrimaryKey=false, CanBeNull = false)]
    public string ProductLine { get; private set; }

    [Column(Name = "INLET_SIZE_ID", IsPrimaryKey = false, CanBeNull = false)]
    public int InletSizeID { get; private set; }

    [Column(Name = "BODY_SIZE_ID", IsPrimaryKey = false, CanBeNull = false)]
    public int BodySizeID { get; private set; }

    [Column(Name = "OUTLET_SIZE_ID", IsPrimaryKey = false, CanBeNull = false)]
    public int OutletSizeID { get; private set; }

    /// <summary>
    /// Beyond the BODY_WEIGHT columns, this mapping also has BODY_RATING_EQUIV_ID, BONNET_TYPE_ID,
    /// ACT_MODEL_ID and ACT_SIZE_ID, so a query reusing BODY_WEIGHT filters here matches more rows
    /// unless these are constrained too.
    /// </summary>
    [Column(Name = "BODY_RATING_OPTION_GROUP_ID", IsPrimaryKey = false, CanBeNull = false)]
    public int BodyRatingOptionGroupID { get; private set; }

    [Column(Name = "BODY_RATING_EQUIV_ID", IsPrimaryKey = false, CanBeNull = false)]
    public int BodyRatingEquivID { get; private set; }

    [Column(Name = "END_CONNECTION_ID", IsPrimaryKey = false, CanBeNull = false)]
    public int EndConnectionID { get; private set; }

    [Column(Name = "BONNET_TYPE_ID", IsPrimaryKey = false, CanBeNull = false)]
    public int BonnetTypeID { get; private set; }

    [Column(Name = "FORM_ID", IsPrimaryKey = false, CanBeNull = false)]
    public int FormID { get; private set; }

    [Column(Name = "TRIM_TYPE_ID", IsPrimaryKey = false, CanBeNull = false)]
    public int TrimTypeID { get; private set; }

    [Column(Name = "ACT_MODEL_ID", IsPrimaryKey = false, CanBeNull = false)]
    public int ActModelID { get; private set; }

    [Column(Name = "ACT_SIZE_ID", IsPrimaryKey = false, CanBeNull = false)]
    public int ActSizeID { get; private set; }

    [Column(Name = "DIM_NAME", IsPrimaryKey = false, CanBeNull = false)]
    public string DimName { get; private set; }

    [Column(Name = "DIM_DESC", IsPrimaryKey = false, CanBeNull = false)]
    public string DimDesc { get; private set; }

    /// <summary>
    /// Stored as float, so values carry single precision, unlike the double dimensions in
    /// ACT_DIM_SPRING and ACT_DIM_TRAVEL.
    /// </summary>
    [Column(Name = "DIM_IMPERIAL", IsPrimaryKey = false, CanBeNull = false)]
    public float DimImperial { get; private set; }

    [Column(Name = "DIM_METRIC", IsPrimaryKey = false, CanBeNull = false)]
    public float DimMetric { get; private set; }
  }
}
