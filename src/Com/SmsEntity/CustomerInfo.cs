namespace Com.SmsEntity
{
    /// <summary>
    /// One unit (account set) of the unit tree as the gateway edits it.
    /// </summary>
    public class CustomerInfo
    {
        /// <summary>
        /// The unit's id (sysunitsection.FUnitID).
        /// </summary>
        public string FUnitID { get; set; }
        public string FName { get; set; }
        /// <summary>
        /// The unit's code (FCode).
        /// </summary>
        public string FCustomerName { get; set; }
        /// <summary>
        /// The kind of account set; kept with the entity only.
        /// </summary>
        public string FMoileNumber { get; set; }
        /// <summary>
        /// The tree node's tag; kept with the entity only.
        /// </summary>
        public string FYghtTreeData { get; set; }
    }
}
