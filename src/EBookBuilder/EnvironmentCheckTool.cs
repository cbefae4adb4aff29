using System;

namespace EBookBuilder
{
    /// <summary>
    /// 环境检测工具
    /// </summary>
    public class EnvironmentCheckTool
    {
        #region Events

        /// <summary>
        /// 报告输出
        /// </summary>
        public event Action<string> OnMessage;

        #endregion
        #region Privite Methods
        /// <summary>
        /// 报告输出
        /// </summary>
        private void ShowMessage(string message, params string[] args)
        {
            // Every non-empty message goes through string.Format, so literal braces in it must be
            // doubled.
            if (!String.IsNullOrEmpty(message))
            {
                message = String.Format(message, args);
            }
            if (OnMessage != null)
            {
                OnMessage(message);
            }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// 检测环境
        /// </summary>
        /// <returns>环境就绪返回<c>true</c></returns>
        public bool CheckEnvironment()
        {
            // Only checks that the machine-level JAVA_HOME is non-empty. It does not check that
            // the path exists or holds java.
            ShowMessage("开始检测……");
            string JAVA_HOME = GetEnvironmentValue("JAVA_HOME");
            if (!String.IsNullOrEmpty(JAVA_HOME))
            {
                ShowMessage("JAVA_HOME：{0}", JAVA_HOME);
            }
            return !String.IsNullOrEmpty(JAVA_HOME);
        }
        #endregion
        #region Env Methods
        /// <summary>
        /// 取得指定名称的环境变量
        /// </summary>
        /// <param name="Name">名称</param>
        /// <returns>Value</returns>
        public static string GetEnvironmentValue(string Name)
        {
            // Machine scope reads the system-wide variables, so user-level and process-only values
            // are not seen.
            return Environment.GetEnvironmentVariable(Name, EnvironmentVariableTarget.Machine);
        }

        /// <summary>
        /// 设置指定名称的环境变量的值
        /// </summary>
        /// <param name="Name">名称</param>
        /// <param name="Value">值</param>
        public static void SetEnvironmentValue(string Name, string Value)
        {
            // Writing at machine scope needs administrator rights, and without them the call
            // throws.
            Environment.SetEnvironmentVariable(Name, Value, EnvironmentVariableTarget.Machine);
        }

        /// <summary>
        /// 追加指定名称的环境变量的值
        /// </summary>
        /// <param name="Name">名称</param>
        /// <param name="Value">值</param>
        public static void AppendEnvironmentValue(string Name, string Value)
        {
            // Makes sure the value ends with ';' and writes that back even if Value is already
            // present. It then appends Value only when no entry matches it exactly and
            // case-sensitively. Example: "C:\a" with "C:\b" gives "C:\a;C:\b".
            string tmp = GetEnvironmentValue(Name);
            if (tmp.Substring(tmp.Length - 1, 1) != ";")
            {
                SetEnvironmentValue(Name, tmp + ";");
                tmp += ";";
            }
            string[] arr = tmp.Split(';');
            bool bExist = false;
            foreach (string item in arr)
            {
                if (item == Value)
                    bExist = true;
            }
            if (!bExist)
            {
                SetEnvironmentValue(Name, tmp + Value);
            }
        }
        #endregion
    }
}
