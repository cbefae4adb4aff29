namespace 小书童.Common
{
    /// <summary>
    /// 顶部菜单按钮的种类（名称同时是按钮文字和按钮图片资源的名称）
    /// </summary>
    public enum TopButtons
    {
        首页,
        新建项目,
        打开项目,
        保存项目,
        书写章节,
        导入章节,
        导入图片,
        生成电子书,
        工具,
        帮助,
        性能测试
    }
}
