/*
 * Draws a fixed-height title bar docked to the top of its parent, with an icon and caption on the
 * left and a button control on the right. Its public properties forward to those child controls,
 * so they read and write the children's state rather than the bar's own. InitializeComponent
 * builds the children and must run before any property is used.
 */
using System.ComponentModel;

using System.Windows.Forms;

using System.Drawing;



namespace 小书童.UC

{
    /// <summary>
    /// 窗体标题栏
    /// </summary>

    public class UC_FormTitleBar : UserControl
    {
        private System.Windows.Forms.PictureBox picFormIcon;
        private System.Windows.Forms.Label labTitle;
        private 小书童.UC.UC_FormControlButton btnControls;

        #region 构造函数和析构函数


        public UC_FormTitleBar()
            : base()
        {

            this.InitializeComponent();



            // Docking to the top makes the bar span its parent's width, while the 21-pixel minimum
            // and maximum heights set in InitializeComponent keep it from growing taller.
            this.Dock = DockStyle.Top;

        }



        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {

                components.Dispose();

            }

            base.Dispose(disposing);

        }
        #endregion
        #region UI设计器产生的代码
        /// <summary>
        /// WinForms docks children starting from the last one added, so picFormIcon, added last,
        /// takes the left edge inside the 5-pixel padding and labTitle docks to its right, matching
        /// locations 5 and 26.
        /// </summary>
        private void InitializeComponent()
        { 
            this.labTitle = new System.Windows.Forms.Label();
            this.btnControls = new 小书童.UC.UC_FormControlButton();
            this.picFormIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picFormIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(26, 0);
            this.labTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.labTitle.Size = new System.Drawing.Size(34, 17);
            this.labTitle.TabIndex = 1;
            this.labTitle.Text = "标题";
            // 
            // btnControls
            // 
            this.btnControls.BackColor = System.Drawing.Color.Transparent;
            this.btnControls.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnControls.EnabledCloseButton = true;
            this.btnControls.EnabledMaxButton = true;
            this.btnControls.EnabledMinButton = true;
            this.btnControls.Location = new System.Drawing.Point(514, 0);
            this.btnControls.Margin = new System.Windows.Forms.Padding(0);
            this.btnControls.MaximumSize = new System.Drawing.Size(63, 21);
            this.btnControls.MinimumSize = new System.Drawing.Size(63, 21);
            this.btnControls.Name = "btnControls";
            this.btnControls.Size = new System.Drawing.Size(63, 21);
            this.btnControls.TabIndex = 2;
            // 
            // picFormIcon
            // 
            this.picFormIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.picFormIcon.Location = new System.Drawing.Point(5, 0);
            this.picFormIcon.Name = "picFormIcon";
            this.picFormIcon.Size = new System.Drawing.Size(21, 21);
            this.picFormIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picFormIcon.TabIndex = 0;
            this.picFormIcon.TabStop = false;
            // 
            // UC_FormTitleBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(143)))), ((int)(((byte)(30)))));
            this.Controls.Add(this.btnControls);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.picFormIcon);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(1000000000, 21);
            this.MinimumSize = new System.Drawing.Size(100, 21);
            this.Name = "UC_FormTitleBar";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Size = new System.Drawing.Size(577, 21);
            ((System.ComponentModel.ISupportInitialize)(this.picFormIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();


        } 
        #endregion



        private IContainer components = null;

  


        #region 自己写的代码
        [Description("标题")]

        [Browsable(true)]

        public override string Text

        {

            // The caption lives in labTitle, so the base control's own Text is never set.
            get { return this.labTitle.Text; }

            set { this.labTitle.Text = value; }

        }



        [Description("窗体图标")]

        [Browsable(true)]

        public Image Icon

        {

            get { return this.picFormIcon.Image; }

            set { this.picFormIcon.Image = value; }

        }



        [Description("标题背景颜色")]
        [Browsable(true)]
        public new Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        /// <summary>
        /// 最小化按钮是否可见
        /// </summary>
        [Description("最小化按钮是否可见")]
        public bool EnabledMinButton
        {
            get { return this.btnControls.EnabledMinButton; }
            set { this.btnControls.EnabledMinButton = value; }
        }
        /// <summary>
        /// 最大化按钮是否可见
        /// </summary>
        [Description("最大化按钮是否可见")]
        public bool EnabledMaxButton
        {
            get { return this.btnControls.EnabledMaxButton; }
            set { this.btnControls.EnabledMaxButton = value; }
        }
        /// <summary>
        /// 关闭按钮是否可见
        /// </summary>
        [Description("关闭按钮是否可见")]
        public bool EnabledCloseButton
        {
            get { return this.btnControls.EnabledCloseButton; }
            set { this.btnControls.EnabledCloseButton = value; }
        }
        #endregion
    }

}
