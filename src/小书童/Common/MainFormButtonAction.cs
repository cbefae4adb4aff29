namespace 小书童.Common
{
    /// <summary>
    /// 首页图片按钮的动作（值与首页图片的Tag一致）
    /// </summary>
    public enum MainFormButtonAction
    {
        欢迎使用小书童 = 0,
        单本制作电子书 = 1,
        制作漫画或杂志 = 2,
        批量制作电子书 = 3,
        智能制作电子书 = 4
    }
}
