/*
 * Maps BODY_WEIGHT rows for LINQ to SQL reads. Eight key columns together identify a row, giving
 * at most one weight pair per full combination of product line, sizes, rating group, end
 * connection, form and trim type.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name = "BODY_WEIGHT")]
  public class BodyWeight
  {
    /// <summary>
    /// A string key column, so matching on it compares text rather than an ID.
    /// </summary>
    [Column(Name = "PRODUCT_LINE", IsPrimaryKey = true, CanBeNull = false)]
    public string ProductLine { get; private set; }

    [Column(Name = "INLET_SIZE_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int InletSizeID { get; private set; }

    [Column(Name = "BODY_SIZE_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int BodySizeID { get; private set; }

    [Column(Name = "OUTLET_SIZE_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int OutletSizeID { get; private set; }

    [Column(Name = "BODY_RATING_OPTION_GROUP_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int BodyRatingOptionGroupID { get; private set; }

    [Column(Name = "END_CONNECTION_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int EndConnectionID { get; private set; }

    [Column(Name = "FORM_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int FormID { get; private set; }


    [Column(Name = "TRIM_TYPE_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int TrimTypeID { get; private set; }

    /// <summary>
    /// Stored as float with single precision, like BONNET_WEIGHT, and unlike the double weights in
    /// the ACT_WEIGHT mappings.
    /// </summary>
    [Column(Name = "WT_IMPERIAL", IsPrimaryKey = false, CanBeNull = false)]
    public float WtImperial { get; private set; }

    [Column(Name = "WT_METRIC", IsPrimaryKey = false, CanBeNull = false)]
    public float WtMetric { get; private set; }
  }
}
