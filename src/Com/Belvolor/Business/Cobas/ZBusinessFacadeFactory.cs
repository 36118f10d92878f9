namespace Com.Belvolor.Business.Cobas
{
    /// <summary>
    /// The business facades of the Cobas (demand reply) procedures.
    /// </summary>
    public class ZBusinessFacadeFactory
    {
        public static Common.ZBusinessFacade CobasFacadeInstance
        {
            get { return new Common.ZBusinessFacade(); }
        }
    }
}
