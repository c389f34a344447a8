/*
 * Maps DDPDIM_ACT_MAP rows for LINQ to SQL reads. ACT_MODEL_ID, DDP_ID and DDPDIM_ID form the key,
 * each with an optional REF text and a calculation text per row.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name="DDPDIM_ACT_MAP")]
  public class DDPDimActMap
  {

    [Column(Name="ACT_MODEL_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int ActModelID { get; private set; }

    [Column(Name="ACT_MODEL_REF", IsPrimaryKey=false, CanBeNull=false)]
    public string ActModelRef { get; private set; }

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
