/*
 * Defines accessory type codes and a record holding an accessory's type, model ID, model name and
 * a mount type drawn from the same enum.
 */
namespace FenriMex
{
    /// <summary>
    /// Values skip numbers, so casting an unlisted int such as 3 yields an unnamed value.
    /// </summary>
    internal enum AccyTypeEnum
    {
        ACCY_TYPE_NONE = 0,
        ACCY_TYPE_SOLENOID = 1,
        ACCY_TYPE_POSITIONER = 2,
        ACCY_TYPE_TRANSDUCER = 4,
        ACCY_TYPE_VOLUME_BOOSTER = 6,
        ACCY_TYPE_FILTER_REGULATOR = 10,
        ACCY_TYPE_POSITION_SWITCH = 12,
        ACCY_TYPE_WIRELESS_ADAPTOR = 28
    };

    internal class Accessory
    {
        public AccyTypeEnum accyType { get; set; }
        public int accyModelID { get; set; }
        public string accyModel { get; set; }
        public AccyTypeEnum mountType { get; set; }
        
    }
}
