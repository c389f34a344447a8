/*
 * Maps DDP_CV_L rows for LINQ to SQL reads. Five ID columns together form the key, and DDP_ID is
 * not among them, so each combination of CV type, series, flow direction, model and mount position
 * yields at most one DDP_ID.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name="DDP_CV_L")]
  public class DDPCvL
  {
    [Column(Name="CV_TYPE_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int CvTypeID { get; private set; }

    /// <summary>
    /// Each REF column sits beside its ID but is not in the key, so identity goes by the IDs alone,
    /// and the REF text is carried with the row.
    /// </summary>
    [Column(Name="CV_TYPE_REF", IsPrimaryKey=false, CanBeNull=false)]
    public string CvTypeRef { get; private set; }

    [Column(Name="CV_SERIES_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int CVSeriesID { get; private set; }

    [Column(Name="CV_SERIES_REF", IsPrimaryKey=false, CanBeNull=false)]
    public string CvSeriesRef { get; private set; }

    [Column(Name="FLOW_DIRECTION_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int FlowDirectionID { get; private set; }

    [Column(Name="FLOW_DIRECTION_REF", IsPrimaryKey=false, CanBeNull=false)]
    public string FlowDirectionRef { get; private set; }

    [Column(Name="ACT_MODEL_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int ActModelID { get; private set; }

    [Column(Name="ACT_MODEL_REF", IsPrimaryKey=false, CanBeNull=false)]
    public string ActModelRef { get; private set; }

    [Column(Name="MOUNT_POSITION_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int MountPositionID { get; private set; }

    [Column(Name="MOUNT_POSITION_REF", IsPrimaryKey=false, CanBeNull=false)]
    public string MountPositionRef { get; private set; }

    [Column(Name="DDP_ID", IsPrimaryKey=false, CanBeNull=false)]
    public int DDPID { get; private set; }

  }
}
