namespace Com.SmsEntity
{
    /// <summary>
    /// One SMS send as the XML gateway takes it (the fields of a SysSmsSend row and the
    /// enterprise's gateway account).
    /// </summary>
    public class SmsSendEntity
    {
        public string FAutoID { get; set; }
        public string FSmsUserName { get; set; }
        public string FSmsTime { get; set; }
        public string FSmsNumber { get; set; }
        public string FTel { get; set; }
        public string FSmsMobile { get; set; }
        public string FSmsContent { get; set; }
        public string FEnterpriseId { get; set; }
        public string FEnterpriseName { get; set; }
        public string FPassword { get; set; }
        public string FPostNum { get; set; }
        public string FModel { get; set; }
    }
}
