/*
 * Defines the log window: a read-only, multiline text box with a vertical scroll bar that fills a
 * 528 by 400 client area titled SMTP Log.
 */
namespace SMTP_Diag_Tool
{
    public class Form2 : System.Windows.Forms.Form
    {
        #region " Windows Form Designer generated code "

        public Form2()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        private System.Windows.Forms.TextBox _txtlog;

        /// <summary>
        /// The tests read the log through this internal property, so renaming it breaks them.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox txtlog
        {
            get { return _txtlog; }
            set
            {
                _txtlog = value;
            }
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.txtlog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            //txtlog
            //
            this.txtlog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtlog.Multiline = true;
            this.txtlog.Name = "txtlog";
            this.txtlog.ReadOnly = true;
            this.txtlog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtlog.TabIndex = 0;
            //
            //Form2
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(528, 400);
            this.Controls.Add(this.txtlog);
            this.Name = "Form2";
            this.Text = "SMTP Log";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
