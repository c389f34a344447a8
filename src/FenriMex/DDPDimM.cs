/*
 * Maps DDPDIM_M rows for LINQ to SQL reads. DDPDIM_ID is the sole key, giving one name,
 * description and sequence number per ID.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name="DDPDIM_M")]
  public class DDPDimM
  {
    [Column(Name="DDPDIM_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int DDPDimID { get; private set; }

    [Column(Name="DDPDIM_NAME", IsPrimaryKey=false, CanBeNull=false)]
    public string DDPDimName { get; private set; }

    [Column(Name="DDPDIM_DESC", IsPrimaryKey=false, CanBeNull=false)]
    public string DDPDimDesc { get; private set; }

    /// <summary>
    /// An int ordering value. Nothing in this mapping sorts by it.
    /// </summary>
    [Column(Name="DDPDIM_SEQ", IsPrimaryKey=false, CanBeNull=false)]
    public int DDPDimSeq { get; private set; }
  }
}
