/*
 * Maps ACT_WEIGHT rows for LINQ to SQL reads. The key is ACT_MODEL_ID, ACT_SIZE_ID and HANDWHEEL,
 * with the ACT_MODEL text carried outside the key.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name = "ACT_WEIGHT")]
  public class ActWeight
  {
    [Column(Name = "ACT_MODEL_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int ActModelID { get; private set; }

    [Column(Name = "ACT_MODEL", IsPrimaryKey = false, CanBeNull = false)]
    public string ActModel { get; private set; }

    [Column(Name = "ACT_SIZE_ID", IsPrimaryKey = true, CanBeNull = false)]
    public int ActSizeID { get; private set; }

    /// <summary>
    /// A bool key column, so each model and size pair has at most two rows, one for true and one
    /// for false.
    /// </summary>
    [Column(Name = "HANDWHEEL", IsPrimaryKey = true, CanBeNull = false)]
    public bool Handwheel { get; private set; }

    [Column(Name = "WT_IMPERIAL", IsPrimaryKey = false, CanBeNull = false)]
    public double WtImperial { get; private set; }

    [Column(Name = "WT_METRIC", IsPrimaryKey = false, CanBeNull = false)]
    public double WtMetric { get; private set; }

    
  }
}
