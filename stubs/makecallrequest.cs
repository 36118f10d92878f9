// Stand-in for the CTI vendor's request class com._267go.cti.voice31.makecallrequest: a click-to-dial
// request with the fields the program sets.
namespace com._267go.cti.voice31
{
    public class makecallrequest
    {
        public string clientid;
        public string username;
        public string userpassword;
        public string username_extension;
        public string password_extension;
        public string callee;
        public string callid;
        public string called;
        public string user_data;
        public string user_data_extension;
        public string cux_request_id;
    }
}
