namespace Com.TELMEBEX.AppCode.User
{
    /// <summary>
    /// 用户登录信息
    /// </summary>
    public class UserEntity
    {
        /// <summary>
        /// 最慢停留天数
        /// </summary>
        public string Days { get; set; }
        /// <summary>
        /// 多用户角色
        /// </summary>
        public string UserRoleValue { get; set; }
        /// <summary>
        /// 权限类型：允许/禁止
        /// </summary>
        public string Righttype { get; set; }
        /// <summary>
        /// 权限范围,用户组之间用逗号分割
        /// </summary>
        public string Rightscope { get; set; }
        /// <summary>
        /// 用户组
        /// </summary>
        public string UserGroup { get; set; }
        /// <summary>
        /// 角色编码
        /// </summary>
        public string UserRole { get; set; }
        /// <summary>
        /// 流水号
        /// </summary>
        public string Tid { get; set; }
        /// <summary>
        /// 用户编码
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 用户密码
        /// </summary>
        public string UserPass { get; set; }
        /// <summary>
        /// 用户身份
        /// </summary>
        public string Job { get; set; }
        /// <summary>
        /// 电子邮件
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 昵称/姓名
        /// </summary>
        public string Nick { get; set; }
        /// <summary>
        /// 外键编码，用于做关联对象
        /// </summary>
        public string Memberid { get; set; }

    }
}
