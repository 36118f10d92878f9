namespace Com
{
    /// <summary>
    /// The program's TCP client to the soft-switch gateway.
    /// </summary>
    public class NetTools
    {
        public NetTools()
        {
        }

        public NetTools(string host, int port)
        {
        }

        public bool CanConnect()
        {
            return false;
        }

        public int Connect()
        {
            return 0;
        }

        public bool SendMessage(com._267go.cti.voice31.makecallrequest request)
        {
            return false;
        }
    }
}
