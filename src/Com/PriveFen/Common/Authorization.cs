/*
 * Holds one authorization record: software name, licensed user, version, an optional expiry date,
 * a hash value, and an error message for a failed authorization. The constructors chain into the
 * six-argument one, and ToString renders a one-line summary for display.
 */
using System;

namespace Com.PriveFen.Common
{
    /// <summary>
    /// Marked serializable, so every private field below, including the error message, travels with
    /// a serialized instance.
    /// </summary>
    [Serializable]
    public class Authorization
    {
        #region 成员变量

        private string softName;
        private string userName;
        private string version;
        /// <summary>
        /// Null stands for no expiry date; ToString then prints "永不过期" (never expires).
        /// </summary>
        private DateTime? expireDate;
        private string hashCode;
        private string errorMessage;

        #endregion

        #region 属性

        public string SoftName
        {
            get { return this.softName; }
            set { this.softName = value; }
        }

        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        public DateTime? ExpireDate
        {
            get { return this.expireDate; }
            set { this.expireDate = value; }
        }

        public string HashCode
        {
            get { return this.hashCode; }
            set { this.hashCode = value; }
        }

        /// <summary>
        /// 授权时返回的错误信息.
        /// </summary>
        public string ErrorMessage
        {
            get { return this.errorMessage; }
            set { this.errorMessage = value; }
        }
        #endregion

        #region 构造方法

        /// <summary>
        /// Strings default to empty instead of null, and the expiry date defaults to null.
        /// </summary>
        public Authorization() : this(string.Empty, string.Empty, string.Empty, null, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Creates a record that carries only an error message, with every other string empty and
        /// no expiry date.
        /// </summary>
        public Authorization(string errorMsg) : this(string.Empty, string.Empty, string.Empty, null, string.Empty, errorMsg)
        {
        }

        public Authorization(string softName, string userName, string verion, DateTime? expireDate, string hashCode)
            : this(softName, userName, verion, expireDate, hashCode, string.Empty)
        {
        }

        /// <summary>
        /// Values are assigned through the properties without any validation, so null strings are
        /// stored as given.
        /// </summary>
        public Authorization(string softName, string userName, string verion, DateTime? expireDate, string hashCode, string errorMsg)
        {
            this.SoftName = softName;
            this.UserName = userName;
            this.Version = verion;
            this.ExpireDate = expireDate;
            this.HashCode = hashCode;
            this.ErrorMessage = errorMsg;
        }


        #endregion

        #region 重写方法

        public override string ToString()
        {
            // The summary joins four labeled fields with "|" and leaves out HashCode and
            // ErrorMessage. The expiry date uses the current culture's short date format.
            string str = string.Format("软件名称：{0}|授权用户：{1}|授权版本：{2}|过期日期：{3}", this.SoftName, this.UserName, this.Version, this.ExpireDate == null ? "永不过期" : this.ExpireDate.Value.ToShortDateString());
            return str;
        }

        #endregion
    }
}
