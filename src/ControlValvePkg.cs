/*
 * Carries a whole control valve package selection across COM in one struct: numeric selection
 * codes for body, bonnet, trim and actuator, followed by groups for each accessory kind. Each
 * accessory group pairs an int model code with two model-name strings. IDDPDimension methods take
 * it by ref, so a caller fills it once and passes it for weight, code and dimension lookups.
 * Sequential layout fixes the binary field order to the declared order, so inserting, removing or
 * reordering fields changes what COM clients see.
 */
using System;
using System.Runtime.InteropServices;

namespace FenriMex
{
    /// <summary>
    /// The fixed Guid is the identity COM clients bind to; changing it or the field list breaks
    /// clients built against the current layout.
    /// </summary>
    [ComVisible(true), Guid("3309D144-689D-47E7-91CE-A617139662BA"), StructLayout(LayoutKind.Sequential)]
    public struct ControlValvePkg
    {
        public int cvType;                 // part selection list - cv body, lls
        public int cvSeries;
        /// <summary>
        /// Each string field is marshalled as a COM BSTR, so native callers must allocate and free
        /// it with the BSTR API.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string cvSeriesS;
        [MarshalAs(UnmanagedType.BStr)]
        public string cvModelS;
        [MarshalAs(UnmanagedType.BStr)]
        public string svsCvModelS;
        public int bodySize;               // body
        public int inletSize;              // body
        public int outletSize;             // body
        public int bodyForm;               // body
        public int ratingClass;            // body
        public int ratingOptionGroup;      // body
        public int ratingEquiv;            // body
        public int endConnection;
        public int bonnetType;             // bonnet
        public int trimType;               // internal trim
        public int flowDirection;
        public int actModel;               // part selection list - actuator
        [MarshalAs(UnmanagedType.BStr)]
        public string actModelS;           // actuator
        [MarshalAs(UnmanagedType.BStr)]
        public string svsActModelS;        // actuator
        public int actSize;                // actuator
        public int springRange;            // actuator
        public int actTravel;              // actuator
        /// <summary>
        /// Unlike the strings it has no MarshalAs, so it takes the default interop form for a bool
        /// field; it sits beside the separate int manualOverride code.
        /// </summary>
        public bool hasOverride;
        public int manualOverride;
        public int volumeChamber;
        public int mountPosition;
        public int upLimitStop;
        public int downLimitStop;
        /// <summary>
        /// Each accessory group, positioner here, repeats the same three-field pattern: int code,
        /// name string, and svs-prefixed name string.
        /// </summary>
        public int posModel;               // positioner
        [MarshalAs(UnmanagedType.BStr)]
        public string posModelS;           // positioner
        [MarshalAs(UnmanagedType.BStr)]
        public string svsPosModelS;        // positioner
        /// <summary>
        /// The airset belongs to the positioner group; the transducer carries its own airset fields
        /// below.
        /// </summary>
        public int posAirsetModel;         // positioner
        [MarshalAs(UnmanagedType.BStr)]
        public string posAirsetModelS;     // positioner
        [MarshalAs(UnmanagedType.BStr)]
        public string svsPosAirsetModelS;  // positioner
        /// <summary>
        /// This three-field group has no trailing comment, unlike the other accessory groups.
        /// </summary>
        public int waModel;
        [MarshalAs(UnmanagedType.BStr)]
        public string waModelS;
        [MarshalAs(UnmanagedType.BStr)]
        public string svsWaModelS;
        public int xdModel;                // transducer
        [MarshalAs(UnmanagedType.BStr)]
        public string xdModelS;            // transducer
        [MarshalAs(UnmanagedType.BStr)]
        public string svsXdModelS;         // transducer
        public int xdAirsetModel;          // transducer
        [MarshalAs(UnmanagedType.BStr)]
        public string xdAirsetModelS;      // transducer
        [MarshalAs(UnmanagedType.BStr)]
        public string svsXdAirsetModelS;   // transducer
        public int vbModel;                // volume booster
        [MarshalAs(UnmanagedType.BStr)]
        public string vbModelS;            // volume booster
        [MarshalAs(UnmanagedType.BStr)]
        public string svsVbModelS;         // volume booster
        public int psModel;                // position switch
        [MarshalAs(UnmanagedType.BStr)]
        public string psModelS;            // position switch
        [MarshalAs(UnmanagedType.BStr)]
        public string svsPsModelS;         // position switch
        public int solModel;               // solenoid
        [MarshalAs(UnmanagedType.BStr)]
        public string solModelS;           // solenoid
        [MarshalAs(UnmanagedType.BStr)]
        public string svsSolModelS;        // solenoid
     }
}
