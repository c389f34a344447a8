/*
 * Declares the COM interface that takes a ControlValvePkg by ref and returns its weight, DDP code
 * or dimensions.
 */
using System;
using System.Runtime.InteropServices;

namespace FenriMex
{
    [ComVisible(true), Guid("6DC68DBA-4D59-47B9-A7F8-36157102CDA0")]
    public interface IDDPDimension
    {
        bool CvGetPackageWeight(ref ControlValvePkg pkg, ref double wtLbs, ref double wtKg);
        bool CvGetDDPCode(ref ControlValvePkg pkg, ref int ddpid, ref string ddpcode, ref string ddpdesc);
        DDPDimension[] CvGetDDPDimensions(ref ControlValvePkg pkg);
     }
}
