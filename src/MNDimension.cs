/*
 * Holds one named dimension with a description and two double values.
 */
namespace FenriMex
{
    class MNDimension
    {
        public string dimname {get; set; }
        public string dimdesc {get; set; }
        public double dimi {get; set; }
        public double dimm {get; set; }
    }
}
