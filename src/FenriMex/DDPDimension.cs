/*
 * A mutable name, description and two numeric values exposed to COM clients, with a fixed Guid
 * that keeps its class identity stable.
 */
using System;
using System.Runtime.InteropServices;

namespace FenriMex
{
  [ClassInterface(ClassInterfaceType.AutoDual)]
  [Guid("A97A90AD-519F-4477-943B-C6F76FECD14C")]
  [ComVisible(true)]
  public class DDPDimension
  {
    /// <summary>
    /// COM creation of the class needs this public parameterless constructor.
    /// </summary>
    public DDPDimension()
    {
    }

    public string dimName { get; set; }
    public string dimDesc { get; set; }
    public double dimIN { get; set; }
    public double dimMM { get; set; }  
  }
}
