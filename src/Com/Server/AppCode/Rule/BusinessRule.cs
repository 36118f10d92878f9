using Com.Server.AppCode.DAO;

namespace Com.Server.AppCode.Rule
{
    /// <summary>
    /// Base of the AppCode services: gives each service its data operator.
    /// </summary>
    public class BusinessRule
    {
        private DataOperator dataOperator;

        public DataOperator DataOperator
        {
            get { return dataOperator ?? (dataOperator = new DataOperator()); }
        }
    }
}
