/*
 * Maps DDPDIM_CV_MAP rows for LINQ to SQL reads. It has the same shape as DDPDIM_ACT_MAP, keyed by
 * CV_SERIES_ID, DDP_ID and DDPDIM_ID.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name="DDPDIM_CV_MAP")]
  public class DDPDimCvMap
  {
    [Column(Name="CV_SERIES_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int CVSeriesID { get; private set; }

    [Column(Name="CV_SERIES_REF", IsPrimaryKey=false, CanBeNull=false)]
    public string CvSeriesRef { get; private set; }

    [Column(Name="DDP_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int DDPID { get; private set; }

    [Column(Name="DDPDIM_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int DDPDimID { get; private set; }

    [Column(Name="DDPDIM_REF", IsPrimaryKey=false, CanBeNull=false)]
    public string DDPDimRef { get; private set; }

    /// <summary>
    /// Read as a plain string. Nothing in this mapping parses or evaluates it.
    /// </summary>
    [Column(Name="DDPDIM_CALC_TEXT", IsPrimaryKey=false, CanBeNull=false)]
    public string DDPDimCalcText { get; private set; }
  }
}
