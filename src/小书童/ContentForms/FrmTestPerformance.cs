using System;

namespace 小书童.ContentForms
{
    /// <summary>
    /// 性能测试页（主窗口只订阅它的消息事件，顶部菜单中没有打开它的按钮）
    /// </summary>
    public class FrmTestPerformance : ContentFormsParent
    {
        /// <summary>
        /// 当想显示一条信息时引发此事件
        /// </summary>
        public event Action<string> OnShowMessage;
    }
}
