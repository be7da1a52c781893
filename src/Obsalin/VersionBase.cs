using System;
using Sunny.UI;


namespace Obsalin
{
    /// <summary>
    /// 设置窗口
    /// </summary>
    public partial class FrmDaldeRenSetting : UIEditForm
    {
    }
}

/// <summary>
/// 显示标签特性
/// </summary>
internal class LabelAttribute : Attribute
{
    /// <summary>
    /// 构造
    /// </summary>
    /// <param name="label">标签文本</param>
    public LabelAttribute(string label)
    {
    }
}
