/*
 * Saves a review as a visit record through SeeCustomerService, then sets Reviewed to 1 on the
 * CustomerRule row for the review's seeid; visit lookups pass straight through.
 */
namespace Com.TELMEBEX.AppCode.Customer
{
    using Com.TELMEBEX.AppCode.SeeCustomer;
    using System.Data;

    public class Review : Com.Server.AppCode.Rule.BusinessRule
    {
        public bool addReview(SeeCustomerEntity reviewSee)
        {
            new SeeCustomerService().AddSeeCustomer(reviewSee);
            // This update runs whatever AddSeeCustomer returned.
            return base.DataOperator.OqlUpdate("CustomerRule", "Reviewed = '1'", "seeid=" + reviewSee.Review.Seeid);
        }

        public DataTable GetSeeCusts(string vwhere)
        {
            return new SeeCustomerService().GetSeeCusts(vwhere);
        }
    }
}
