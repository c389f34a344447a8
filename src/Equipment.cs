/*
 * Defines part type codes and an equipment record: part type, accessory type, model, mount type.
 */
namespace FenriMex
{
    /* must match the enum in DDP program */
    internal enum PartTypeEnum
    {
        PART_TYPE_ACCY = 0,
        /// <summary>
        /// Implicitly 1, one past PART_TYPE_ACCY; adding a member before it would change this
        /// value.
        /// </summary>
        PART_TYPE_BODY,
        PART_TYPE_LIQUID_LEVEL = 20,
        PART_TYPE_ACTUATOR = 3,
        PART_TYPE_REGULATOR = 4
    };

    internal class Equipment
    {
        public PartTypeEnum equipType {get; set; }
        public AccyTypeEnum accyType { get; set; }
        public int equipModelID { get; set; }
        public string equipModel { get; set; }
        public AccyTypeEnum mountType { get; set; }
        
    }
}
