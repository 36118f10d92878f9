using System.Collections.Generic;
using Com.Server.AppCode.Rule;

namespace Com.TELMEBEX.Business
{
    /// <summary>
    /// Reads and writes the CustomerPhone table.
    /// </summary>
    public class CustomerPhoneBiz : BusinessRule
    {
        public List<CustomerPhoneEntity> GetTelEntities(string where)
        {
            return new List<CustomerPhoneEntity>();
        }

        public bool Update(CustomerPhoneEntity entity, string where)
        {
            return false;
        }
    }
}
