/*
 * Holds default caption texts in one shared instance, Current, which the settings dialog reads for
 * its title and labels, as the dialog tests check against these values.
 */
namespace Obsalin
{
    /// <summary>
    /// The captions of the forms.
    /// </summary>
    public class CT
    {
        /// <summary>
        /// Settable, so a whole caption set can be swapped by assigning a new instance.
        /// </summary>
        public static CT Current { get; set; } = new CT();

        public string Options { get; set; } = "选项";
        public string Filters { get; set; } = "过滤";
        public string Login { get; set; } = "登录";
        public string Username { get; set; } = "用户名";
        public string Password { get; set; } = "密码";
        public string IsSaveOnlyHasPhone { get; set; } = "只保存有电话的线索";
        public string Interval { get; set; } = "间隔";
        public string GetList { get; set; } = "获取列表";
        public string NextPage { get; set; } = "下一页";
        public string GetDetail { get; set; } = "获取详情";
        public string Seconds { get; set; } = "秒";
        public string FilterBlockedUrls { get; set; } = "屏蔽的网址";
        public string ResetDefault { get; set; } = "恢复默认";
        public string PhoneInitial { get; set; } = "号码开头";
    }
}
