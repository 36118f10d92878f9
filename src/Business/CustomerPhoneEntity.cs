namespace Com.TELMEBEX.Business
{
    /// <summary>
    /// One row of the CustomerPhone table: a telephone number with its contact and customer.
    /// </summary>
    public class CustomerPhoneEntity
    {
        public int Id { get; set; }
        public string Telephone { get; set; }
        public int? ContactId { get; set; }
        public int CustomerId { get; set; }
        public string CustomerDate { get; set; }
    }
}
