using System;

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
