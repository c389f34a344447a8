/*
 * Maps DDP_M rows for LINQ to SQL reads. DDP_ID is the sole key, with one code and one description
 * string per ID.
 */
using System.Data.Linq.Mapping;

namespace FenriMex
{
  [Table(Name="DDP_M")]
  public class DDPM
  {
    [Column(Name="DDP_ID", IsPrimaryKey=true, CanBeNull=false)]
    public int DDPID { get; private set; }

    [Column(Name="DDP_CODE", IsPrimaryKey=false, CanBeNull=false)]
    public string DDPCode { get; private set; }

    [Column(Name="DDP_DESC", IsPrimaryKey=false, CanBeNull=false)]
    public string DDPDesc { get; private set; }
  }
}
