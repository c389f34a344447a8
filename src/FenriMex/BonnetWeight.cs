/*
 * Maps BONNET_WEIGHT rows for LINQ to SQL reads, keyed by product line, bonnet size, rating option
 * group and bonnet type together, with one weight pair per key.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name = "BONNET_WEIGHT")]
  public class BonnetWeight
  {
    [Column(Name = "PRODUCT_LINE", IsPrimaryKey = true, CanBeNull = false)]
    public string ProductLine { get; private set; }

    [Column(Name = "BONNET_SIZE_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int BonnetSizeID { get; private set; }

    [Column(Name = "BONNET_RATING_OPTION_GROUP_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int BonnetRatingOptionGroupID { get; private set; }

    [Column(Name = "BONNET_TYPE_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int BonnetTypeID { get; private set; }

    /// <summary>
    /// Stored as float, so values carry single precision.
    /// </summary>
    [Column(Name = "WT_IMPERIAL", IsPrimaryKey = false, CanBeNull = false)]
    public float WtImperial { get; private set; }

    [Column(Name = "WT_METRIC", IsPrimaryKey = false, CanBeNull = false)]
    public float WtMetric { get; private set; }
  }
}
