/*
 * Collects SMTP server settings, optional credentials, an authentication choice, addresses, an
 * HTML body and attachment paths, then sends one test message through the mailer component. The
 * outcome goes to the log box of the shared Form2 instance. InitializeComponent builds the
 * controls and assigns them through properties whose setters attach the click and check handlers,
 * so the handlers are live as soon as the form is constructed. Each send click reads every field
 * fresh, reconnects from scratch, and appends both the component's protocol trail and a success or
 * failure line to the same log text. Exit ends the whole process rather than just closing this
 * window.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace SMTP_Diag_Tool
{
    /// <summary>
    /// Main window that holds both the settings controls and the mailer component, which is created
    /// inside its components container.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        #region " Windows Form Designer generated code "

        public Form1()
        {
            // The Load handler is attached before the controls exist. This works because Load
            // fires only when the form is first shown, after InitializeComponent has run.
            Load += new System.EventHandler(Form1_Load);
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call

        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The finally block makes the base class dispose even if disposing the container
            // throws.
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        // The container also owns the mailer component, because
                        // InitializeComponent constructs it with this.components, so disposing the
                        // form disposes the mailer too.
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.Windows.Forms.GroupBox _GroupBox1;

        internal virtual System.Windows.Forms.GroupBox GroupBox1
        {
            get { return _GroupBox1; }
            set
            {
                _GroupBox1 = value;
            }
        }

        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label Label2
        {
            get { return _Label2; }
            set
            {
                _Label2 = value;
            }
        }

        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Label Label1
        {
            get { return _Label1; }
            set
            {
                _Label1 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtserver;

        internal virtual System.Windows.Forms.TextBox txtserver
        {
            get { return _txtserver; }
            set
            {
                _txtserver = value;
            }
        }

        private System.Windows.Forms.Label _Label4;

        internal virtual System.Windows.Forms.Label Label4
        {
            get { return _Label4; }
            set
            {
                _Label4 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtpassword;

        internal virtual System.Windows.Forms.TextBox txtpassword
        {
            get { return _txtpassword; }
            set
            {
                _txtpassword = value;
            }
        }

        private System.Windows.Forms.TextBox _txtuser;

        internal virtual System.Windows.Forms.TextBox txtuser
        {
            get { return _txtuser; }
            set
            {
                _txtuser = value;
            }
        }

        private System.Windows.Forms.Label _Label3;

        internal virtual System.Windows.Forms.Label Label3
        {
            get { return _Label3; }
            set
            {
                _Label3 = value;
            }
        }

        private System.Windows.Forms.CheckBox _chkauth;
        /// <summary>
        /// Keeps the credential boxes usable only while authentication is requested. Both start
        /// disabled in InitializeComponent, matching the initially unchecked box, and the send
        /// handler ignores their text when the box is clear.
        /// </summary>
        private void chkauth_CheckedChanged(System.Object sender, System.EventArgs e)
        {

            if (chkauth.Checked == true)
            {
                txtuser.Enabled = true;
                txtpassword.Enabled = true;
            }
            else
            {
                txtuser.Enabled = false;
                txtpassword.Enabled = false;
            }

        }

        /// <summary>
        /// The setter detaches the handler from the old control before storing the new one, then
        /// attaches it to the new one, so swapping or nulling the control never leaves a stale or
        /// doubled subscription. Every property below that wires an event follows the same pattern.
        /// </summary>
        internal virtual System.Windows.Forms.CheckBox chkauth
        {
            get
            {
                return _chkauth;
            }
            set
            {
                if (_chkauth != null)
                {
                    _chkauth.CheckedChanged -= chkauth_CheckedChanged;
                }
                _chkauth = value;
                if (_chkauth != null)
                {
                    _chkauth.CheckedChanged += chkauth_CheckedChanged;
                }
            }
        }

        private System.Windows.Forms.TextBox _txtport;

        internal virtual System.Windows.Forms.TextBox txtport
        {
            get { return _txtport; }
            set
            {
                _txtport = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox2;

        internal virtual System.Windows.Forms.GroupBox GroupBox2
        {
            get { return _GroupBox2; }
            set
            {
                _GroupBox2 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtbcc;

        internal virtual System.Windows.Forms.TextBox txtbcc
        {
            get { return _txtbcc; }
            set
            {
                _txtbcc = value;
            }
        }

        private System.Windows.Forms.TextBox _txtcc;

        internal virtual System.Windows.Forms.TextBox txtcc
        {
            get { return _txtcc; }
            set
            {
                _txtcc = value;
            }
        }

        private System.Windows.Forms.TextBox _txtto;

        internal virtual System.Windows.Forms.TextBox txtto
        {
            get { return _txtto; }
            set
            {
                _txtto = value;
            }
        }

        private System.Windows.Forms.TextBox _txtfrom;

        internal virtual System.Windows.Forms.TextBox txtfrom
        {
            get { return _txtfrom; }
            set
            {
                _txtfrom = value;
            }
        }

        private System.Windows.Forms.Label _Label8;

        internal virtual System.Windows.Forms.Label Label8
        {
            get { return _Label8; }
            set
            {
                _Label8 = value;
            }
        }

        private System.Windows.Forms.Label _Label7;

        internal virtual System.Windows.Forms.Label Label7
        {
            get { return _Label7; }
            set
            {
                _Label7 = value;
            }
        }

        private System.Windows.Forms.Label _Label6;

        internal virtual System.Windows.Forms.Label Label6
        {
            get { return _Label6; }
            set
            {
                _Label6 = value;
            }
        }

        private System.Windows.Forms.Label _Label5;

        internal virtual System.Windows.Forms.Label Label5
        {
            get { return _Label5; }
            set
            {
                _Label5 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtmessage;

        internal virtual System.Windows.Forms.TextBox txtmessage
        {
            get { return _txtmessage; }
            set
            {
                _txtmessage = value;
            }
        }

        private System.Windows.Forms.Label _Label9;

        internal virtual System.Windows.Forms.Label Label9
        {
            get { return _Label9; }
            set
            {
                _Label9 = value;
            }
        }

        private System.Windows.Forms.ListBox _lstAttachments;

        internal virtual System.Windows.Forms.ListBox lstAttachments
        {
            get { return _lstAttachments; }
            set
            {
                _lstAttachments = value;
            }
        }

        private System.Windows.Forms.Label _Label10;

        internal virtual System.Windows.Forms.Label Label10
        {
            get { return _Label10; }
            set
            {
                _Label10 = value;
            }
        }

        private System.Windows.Forms.Button _btnremove;
        /// <summary>
        /// Remove matches by value, so if the same path was added twice, the first equal entry is
        /// removed and one copy stays in the list.
        /// </summary>
        private void btnremove_Click(System.Object sender, System.EventArgs e)
        {

            lstAttachments.Items.Remove(lstAttachments.SelectedItem);

        }

        internal virtual System.Windows.Forms.Button btnremove
        {
            get
            {
                return _btnremove;
            }
            set
            {
                if (_btnremove != null)
                {
                    _btnremove.Click -= btnremove_Click;
                }
                _btnremove = value;
                if (_btnremove != null)
                {
                    _btnremove.Click += btnremove_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btnadd;
        /// <summary>
        /// Only a confirmed dialog adds an entry. The full path is stored as text, so the same file
        /// picked twice is listed, and later attached, twice.
        /// </summary>
        private void btnadd_Click(System.Object sender, System.EventArgs e)
        {

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                lstAttachments.Items.Add(OpenFileDialog1.FileName);
            }

        }

        internal virtual System.Windows.Forms.Button btnadd
        {
            get
            {
                return _btnadd;
            }
            set
            {
                if (_btnadd != null)
                {
                    _btnadd.Click -= btnadd_Click;
                }
                _btnadd = value;
                if (_btnadd != null)
                {
                    _btnadd.Click += btnadd_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btnsend;
        private void btnsend_Click(System.Object sender, System.EventArgs e)
        {

            // The button stays disabled for the whole synchronous connect and send, so a second
            // click or an Enter press cannot start an overlapping send on the same component. It
            // is re-enabled after both the success and the failure branches.
            btnsend.Enabled = false;
            int i;
            try
            {
                // Form2 is shown first so the trail events raised during Connect and Send have a
                // visible log to land in.
                SMTP_Diag_Tool.My.MyProject.Forms.Form2.Show();
                this.Cursor = Cursors.WaitCursor;
                // A connection left open by an earlier attempt is closed so the new server and
                // port take effect on the Connect call below.
                if (Htmlmailer1.Connected == true)
                {
                    Htmlmailer1.Disconnect();
                }
                Htmlmailer1.MailServer = txtserver.Text;
                // The port text is converted with Visual Basic rules. Text that is not a number
                // throws, which skips the send and reports the conversion error in the log. The
                // box starts at 25.
                Htmlmailer1.MailPort = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(txtport.Text);
                Htmlmailer1.From = txtfrom.Text;
                Htmlmailer1.SendTo = txtto.Text;
                Htmlmailer1.Subject = txtsubject.Text;
                Htmlmailer1.Cc = txtcc.Text;
                Htmlmailer1.BCc = txtbcc.Text;
                Htmlmailer1.Timeout = 10;
                // With authentication off, user and password are set to empty strings, so
                // credentials from a previous send are not reused.
                if (chkauth.Checked)
                {
                    Htmlmailer1.User = txtuser.Text;
                    Htmlmailer1.Password = txtpassword.Text;
                }
                else
                {
                    Htmlmailer1.User = "";
                    Htmlmailer1.Password = "";
                }
                // The four radio buttons share GroupBox3, so WinForms keeps at most one checked,
                // and RadioButton1 starts checked. The mechanism is set even when authentication
                // is off. If none were checked, the value from the previous send would remain.
                if (RadioButton1.Checked)
                {
                    Htmlmailer1.AuthMechanism = nsoftware.IPWorks.HtmlmailerAuthMechanisms.amUserPassword;
                }
                else if (RadioButton2.Checked)
                {
                    Htmlmailer1.AuthMechanism = nsoftware.IPWorks.HtmlmailerAuthMechanisms.amCRAMMD5;
                }
                else if (RadioButton3.Checked)
                {
                    Htmlmailer1.AuthMechanism = nsoftware.IPWorks.HtmlmailerAuthMechanisms.amNTLM;
                }
                else if (RadioButton4.Checked)
                {
                    Htmlmailer1.AuthMechanism = nsoftware.IPWorks.HtmlmailerAuthMechanisms.amKerberos;
                }
                Htmlmailer1.MessageHTML = txtmessage.Text;
                // Clearing first keeps attachments from an earlier click from piling up. The loop
                // then adds each listed path in order, and an empty list sends no attachments. For
                // example, two listed files give indices 0 and 1 and two AddAttachment calls.
                Htmlmailer1.Attachments.Clear();
                for (i = 0; i <= lstAttachments.Items.Count - 1; i++)
                {
                    Htmlmailer1.AddAttachment(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(lstAttachments.Items[i]));
                }

                // Connect, Send and Disconnect run in order on the UI thread. Any exception from
                // them jumps to the catch, so the success line is written only when all three
                // return.
                Htmlmailer1.Connect();
                Htmlmailer1.Send();
                Htmlmailer1.Disconnect();
                // The success line is prefixed with a newline, while trail lines from the event
                // handler end with one, so each entry reads on its own line.
                SMTP_Diag_Tool.My.MyProject.Forms.Form2.txtlog.Text = SMTP_Diag_Tool.My.MyProject.Forms.Form2.txtlog.Text + System.Environment.NewLine + "Message Sent Successfully";
            }
            catch (Exception ex)
            {
                // The exception message and a fixed failure line are appended as two separate
                // lines. The connection is then dropped so the next click starts fresh.
                SMTP_Diag_Tool.My.MyProject.Forms.Form2.txtlog.Text = SMTP_Diag_Tool.My.MyProject.Forms.Form2.txtlog.Text + System.Environment.NewLine + "Error: " + ex.Message;
                SMTP_Diag_Tool.My.MyProject.Forms.Form2.txtlog.Text = SMTP_Diag_Tool.My.MyProject.Forms.Form2.txtlog.Text + System.Environment.NewLine + "Failed to send message";
                Htmlmailer1.Disconnect();
            }

            // Cursor and button are restored after both the success path and the handled failure
            // path.
            this.Cursor = Cursors.Default;
            btnsend.Enabled = true;

        }

        internal virtual System.Windows.Forms.Button btnsend
        {
            get
            {
                return _btnsend;
            }
            set
            {
                if (_btnsend != null)
                {
                    _btnsend.Click -= btnsend_Click;
                }
                _btnsend = value;
                if (_btnsend != null)
                {
                    _btnsend.Click += btnsend_Click;
                }
            }
        }

        private System.Windows.Forms.Button _btnexit;
        /// <summary>
        /// Environment.Exit ends the process with code 0 at once, closing Form2 too. This button is
        /// also the form's CancelButton, so Escape triggers it.
        /// </summary>
        private void btnexit_Click(System.Object sender, System.EventArgs e)
        {
            System.Environment.Exit(0);
        }

        internal virtual System.Windows.Forms.Button btnexit
        {
            get
            {
                return _btnexit;
            }
            set
            {
                if (_btnexit != null)
                {
                    _btnexit.Click -= btnexit_Click;
                }
                _btnexit = value;
                if (_btnexit != null)
                {
                    _btnexit.Click += btnexit_Click;
                }
            }
        }

        private nsoftware.IPWorks.Htmlmailer _Htmlmailer1;

        /// <summary>
        /// Swapping the mailer moves the trail handler with it, so log messages come only from the
        /// current component.
        /// </summary>
        internal virtual nsoftware.IPWorks.Htmlmailer Htmlmailer1
        {
            get
            {
                return _Htmlmailer1;
            }
            set
            {
                if (_Htmlmailer1 != null)
                {
                    _Htmlmailer1.OnPITrail -= Htmlmailer1_OnPITrail;
                }
                _Htmlmailer1 = value;
                if (_Htmlmailer1 != null)
                {
                    _Htmlmailer1.OnPITrail += Htmlmailer1_OnPITrail;
                }
            }
        }

        private System.Windows.Forms.Label _Label11;

        internal virtual System.Windows.Forms.Label Label11
        {
            get { return _Label11; }
            set
            {
                _Label11 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtsubject;

        internal virtual System.Windows.Forms.TextBox txtsubject
        {
            get { return _txtsubject; }
            set
            {
                _txtsubject = value;
            }
        }

        private System.Windows.Forms.OpenFileDialog _OpenFileDialog1;

        internal virtual System.Windows.Forms.OpenFileDialog OpenFileDialog1
        {
            get { return _OpenFileDialog1; }
            set
            {
                _OpenFileDialog1 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox3;

        internal virtual System.Windows.Forms.GroupBox GroupBox3
        {
            get { return _GroupBox3; }
            set
            {
                _GroupBox3 = value;
            }
        }

        private System.Windows.Forms.RadioButton _RadioButton4;

        internal virtual System.Windows.Forms.RadioButton RadioButton4
        {
            get { return _RadioButton4; }
            set
            {
                _RadioButton4 = value;
            }
        }

        private System.Windows.Forms.RadioButton _RadioButton3;

        internal virtual System.Windows.Forms.RadioButton RadioButton3
        {
            get { return _RadioButton3; }
            set
            {
                _RadioButton3 = value;
            }
        }

        private System.Windows.Forms.RadioButton _RadioButton2;

        internal virtual System.Windows.Forms.RadioButton RadioButton2
        {
            get { return _RadioButton2; }
            set
            {
                _RadioButton2 = value;
            }
        }

        private System.Windows.Forms.RadioButton _RadioButton1;

        /// <summary>
        /// This is the only radio button that wires a CheckedChanged handler; the other three are
        /// plain properties read directly by the send handler.
        /// </summary>
        internal virtual System.Windows.Forms.RadioButton RadioButton1
        {
            get { return _RadioButton1; }
            set
            {
                if (_RadioButton1 != null)
                {
                    _RadioButton1.CheckedChanged -= RadioButton1_CheckedChanged;
                }
                _RadioButton1 = value;
                if (_RadioButton1 != null)
                {
                    _RadioButton1.CheckedChanged += RadioButton1_CheckedChanged;
                }
            }
        }

        private System.Windows.Forms.LinkLabel _LinkLabel1;

        internal virtual System.Windows.Forms.LinkLabel LinkLabel1
        {
            get { return _LinkLabel1; }
            set
            {
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked -= LinkLabel1_LinkClicked;
                }
                _LinkLabel1 = value;
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked += LinkLabel1_LinkClicked;
                }
            }
        }
        /// <summary>
        /// Controls are created, configured, and added to their group boxes and the form between
        /// SuspendLayout and ResumeLayout, so layout runs once at the end. Assigning through the
        /// properties is what attaches the event handlers. Send is the AcceptButton, so Enter runs
        /// a test, and the password box masks input with an asterisk.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.RadioButton4 = new System.Windows.Forms.RadioButton();
            this.RadioButton3 = new System.Windows.Forms.RadioButton();
            this.RadioButton2 = new System.Windows.Forms.RadioButton();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtpassword = new System.Windows.Forms.TextBox();
            this.txtuser = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.chkauth = new System.Windows.Forms.CheckBox();
            this.txtport = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtserver = new System.Windows.Forms.TextBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.Label11 = new System.Windows.Forms.Label();
            this.txtsubject = new System.Windows.Forms.TextBox();
            this.btnremove = new System.Windows.Forms.Button();
            this.btnadd = new System.Windows.Forms.Button();
            this.lstAttachments = new System.Windows.Forms.ListBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.txtmessage = new System.Windows.Forms.TextBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtbcc = new System.Windows.Forms.TextBox();
            this.txtcc = new System.Windows.Forms.TextBox();
            this.txtto = new System.Windows.Forms.TextBox();
            this.txtfrom = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.btnsend = new System.Windows.Forms.Button();
            this.btnexit = new System.Windows.Forms.Button();
            this.Htmlmailer1 = new nsoftware.IPWorks.Htmlmailer(this.components);
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.LinkLabel1 = new System.Windows.Forms.LinkLabel();
            this.GroupBox1.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            //GroupBox1
            //
            this.GroupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GroupBox1.Controls.Add(this.GroupBox3);
            this.GroupBox1.Controls.Add(this.Label4);
            this.GroupBox1.Controls.Add(this.txtpassword);
            this.GroupBox1.Controls.Add(this.txtuser);
            this.GroupBox1.Controls.Add(this.Label3);
            this.GroupBox1.Controls.Add(this.chkauth);
            this.GroupBox1.Controls.Add(this.txtport);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Controls.Add(this.txtserver);
            this.GroupBox1.Location = new System.Drawing.Point(12, 12);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(488, 166);
            this.GroupBox1.TabIndex = 2;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Mail Server Settings";
            //
            //GroupBox3
            //
            this.GroupBox3.Controls.Add(this.RadioButton4);
            this.GroupBox3.Controls.Add(this.RadioButton3);
            this.GroupBox3.Controls.Add(this.RadioButton2);
            this.GroupBox3.Controls.Add(this.RadioButton1);
            this.GroupBox3.Location = new System.Drawing.Point(18, 112);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(450, 48);
            this.GroupBox3.TabIndex = 12;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Authentication";
            //
            //RadioButton4
            //
            this.RadioButton4.AutoSize = true;
            this.RadioButton4.Location = new System.Drawing.Point(372, 22);
            this.RadioButton4.Name = "RadioButton4";
            this.RadioButton4.Size = new System.Drawing.Size(68, 17);
            this.RadioButton4.TabIndex = 3;
            this.RadioButton4.Text = "Kerberos";
            this.RadioButton4.UseVisualStyleBackColor = true;
            //
            //RadioButton3
            //
            this.RadioButton3.AutoSize = true;
            this.RadioButton3.Location = new System.Drawing.Point(293, 23);
            this.RadioButton3.Name = "RadioButton3";
            this.RadioButton3.Size = new System.Drawing.Size(54, 17);
            this.RadioButton3.TabIndex = 2;
            this.RadioButton3.Text = "NTLM ";
            this.RadioButton3.UseVisualStyleBackColor = true;
            //
            //RadioButton2
            //
            this.RadioButton2.AutoSize = true;
            this.RadioButton2.Location = new System.Drawing.Point(195, 23);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new System.Drawing.Size(79, 17);
            this.RadioButton2.TabIndex = 1;
            this.RadioButton2.Text = "CRAM-MD5";
            this.RadioButton2.UseVisualStyleBackColor = true;
            //
            //RadioButton1
            //
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Checked = true;
            this.RadioButton1.Location = new System.Drawing.Point(14, 23);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(163, 17);
            this.RadioButton1.TabIndex = 0;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "User and Password (Default)";
            this.RadioButton1.UseVisualStyleBackColor = true;
            //
            //Label4
            //
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(261, 84);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(57, 13);
            this.Label4.TabIndex = 11;
            this.Label4.Text = "Password:";
            //
            //txtpassword
            //
            this.txtpassword.Enabled = false;
            this.txtpassword.Location = new System.Drawing.Point(324, 84);
            this.txtpassword.Name = "txtpassword";
            this.txtpassword.PasswordChar = '*';
            this.txtpassword.Size = new System.Drawing.Size(105, 20);
            this.txtpassword.TabIndex = 10;
            //
            //txtuser
            //
            this.txtuser.Enabled = false;
            this.txtuser.Location = new System.Drawing.Point(98, 84);
            this.txtuser.Name = "txtuser";
            this.txtuser.Size = new System.Drawing.Size(105, 20);
            this.txtuser.TabIndex = 9;
            //
            //Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(9, 84);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(59, 13);
            this.Label3.TabIndex = 8;
            this.Label3.Text = "Username:";
            //
            //chkauth
            //
            this.chkauth.AutoSize = true;
            this.chkauth.Location = new System.Drawing.Point(12, 50);
            this.chkauth.Name = "chkauth";
            this.chkauth.Size = new System.Drawing.Size(172, 17);
            this.chkauth.TabIndex = 7;
            this.chkauth.Text = "Server requires authentication";
            this.chkauth.UseVisualStyleBackColor = true;
            //
            //txtport
            //
            this.txtport.Location = new System.Drawing.Point(371, 19);
            this.txtport.Name = "txtport";
            this.txtport.Size = new System.Drawing.Size(48, 20);
            this.txtport.TabIndex = 5;
            this.txtport.Text = "25";
            this.txtport.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(324, 22);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(31, 13);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "Port:";
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(9, 22);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(72, 13);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "SMTP Server:";
            //
            //txtserver
            //
            this.txtserver.Location = new System.Drawing.Point(98, 19);
            this.txtserver.Name = "txtserver";
            this.txtserver.Size = new System.Drawing.Size(164, 20);
            this.txtserver.TabIndex = 2;
            //
            //GroupBox2
            //
            this.GroupBox2.Controls.Add(this.Label11);
            this.GroupBox2.Controls.Add(this.txtsubject);
            this.GroupBox2.Controls.Add(this.btnremove);
            this.GroupBox2.Controls.Add(this.btnadd);
            this.GroupBox2.Controls.Add(this.lstAttachments);
            this.GroupBox2.Controls.Add(this.Label10);
            this.GroupBox2.Controls.Add(this.txtmessage);
            this.GroupBox2.Controls.Add(this.Label9);
            this.GroupBox2.Controls.Add(this.txtbcc);
            this.GroupBox2.Controls.Add(this.txtcc);
            this.GroupBox2.Controls.Add(this.txtto);
            this.GroupBox2.Controls.Add(this.txtfrom);
            this.GroupBox2.Controls.Add(this.Label8);
            this.GroupBox2.Controls.Add(this.Label7);
            this.GroupBox2.Controls.Add(this.Label6);
            this.GroupBox2.Controls.Add(this.Label5);
            this.GroupBox2.Location = new System.Drawing.Point(12, 195);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(488, 298);
            this.GroupBox2.TabIndex = 3;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Mail Settings";
            //
            //Label11
            //
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(15, 74);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(47, 13);
            this.Label11.TabIndex = 15;
            this.Label11.Text = "Subject:";
            //
            //txtsubject
            //
            this.txtsubject.Location = new System.Drawing.Point(90, 71);
            this.txtsubject.Name = "txtsubject";
            this.txtsubject.Size = new System.Drawing.Size(368, 20);
            this.txtsubject.TabIndex = 8;
            this.txtsubject.Text = "Test from SMTP Diag Tool";
            //
            //btnremove
            //
            this.btnremove.Location = new System.Drawing.Point(201, 264);
            this.btnremove.Name = "btnremove";
            this.btnremove.Size = new System.Drawing.Size(101, 26);
            this.btnremove.TabIndex = 13;
            this.btnremove.Text = "Remove";
            this.btnremove.UseVisualStyleBackColor = true;
            //
            //btnadd
            //
            this.btnadd.Location = new System.Drawing.Point(90, 264);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(101, 26);
            this.btnadd.TabIndex = 10;
            this.btnadd.Text = "Add";
            this.btnadd.UseVisualStyleBackColor = true;
            //
            //lstAttachments
            //
            this.lstAttachments.FormattingEnabled = true;
            this.lstAttachments.Location = new System.Drawing.Point(90, 225);
            this.lstAttachments.Name = "lstAttachments";
            this.lstAttachments.Size = new System.Drawing.Size(368, 30);
            this.lstAttachments.TabIndex = 30;
            //
            //Label10
            //
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(5, 227);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(73, 13);
            this.Label10.TabIndex = 10;
            this.Label10.Text = "Attachement:";
            //
            //txtmessage
            //
            this.txtmessage.Location = new System.Drawing.Point(90, 99);
            this.txtmessage.Multiline = true;
            this.txtmessage.Name = "txtmessage";
            this.txtmessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtmessage.Size = new System.Drawing.Size(368, 120);
            this.txtmessage.TabIndex = 9;
            this.txtmessage.Text = "This is a test from SMTP Diag Tool";
            //
            //Label9
            //
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(6, 99);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(82, 13);
            this.Label9.TabIndex = 8;
            this.Label9.Text = "HTML Message:";
            //
            //txtbcc
            //
            this.txtbcc.Location = new System.Drawing.Point(320, 44);
            this.txtbcc.Name = "txtbcc";
            this.txtbcc.Size = new System.Drawing.Size(138, 20);
            this.txtbcc.TabIndex = 7;
            //
            //txtcc
            //
            this.txtcc.Location = new System.Drawing.Point(90, 45);
            this.txtcc.Name = "txtcc";
            this.txtcc.Size = new System.Drawing.Size(138, 20);
            this.txtcc.TabIndex = 6;
            //
            //txtto
            //
            this.txtto.Location = new System.Drawing.Point(320, 19);
            this.txtto.Name = "txtto";
            this.txtto.Size = new System.Drawing.Size(138, 20);
            this.txtto.TabIndex = 5;
            //
            //txtfrom
            //
            this.txtfrom.Location = new System.Drawing.Point(90, 19);
            this.txtfrom.Name = "txtfrom";
            this.txtfrom.Size = new System.Drawing.Size(138, 20);
            this.txtfrom.TabIndex = 4;
            //
            //Label8
            //
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(277, 51);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(31, 13);
            this.Label8.TabIndex = 3;
            this.Label8.Text = "BCC:";
            //
            //Label7
            //
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(15, 51);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(25, 13);
            this.Label7.TabIndex = 2;
            this.Label7.Text = "CC:";
            //
            //Label6
            //
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(277, 22);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(23, 13);
            this.Label6.TabIndex = 1;
            this.Label6.Text = "To:";
            //
            //Label5
            //
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(15, 22);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(35, 13);
            this.Label5.TabIndex = 0;
            this.Label5.Text = "From:";
            //
            //btnsend
            //
            this.btnsend.Location = new System.Drawing.Point(391, 499);
            this.btnsend.Name = "btnsend";
            this.btnsend.Size = new System.Drawing.Size(109, 33);
            this.btnsend.TabIndex = 11;
            this.btnsend.Text = "Test SMTP";
            this.btnsend.UseVisualStyleBackColor = true;
            //
            //btnexit
            //
            this.btnexit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnexit.Location = new System.Drawing.Point(12, 499);
            this.btnexit.Name = "btnexit";
            this.btnexit.Size = new System.Drawing.Size(109, 33);
            this.btnexit.TabIndex = 5;
            this.btnexit.Text = "Exit";
            this.btnexit.UseVisualStyleBackColor = true;
            //
            //Htmlmailer1
            //
            this.Htmlmailer1.About = "IP*Works! V8 [Build 4230]";
            //
            //OpenFileDialog1
            //
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            //
            //LinkLabel1
            //
            this.LinkLabel1.AutoSize = true;
            this.LinkLabel1.Location = new System.Drawing.Point(217, 537);
            this.LinkLabel1.Name = "LinkLabel1";
            this.LinkLabel1.Size = new System.Drawing.Size(95, 13);
            this.LinkLabel1.TabIndex = 12;
            this.LinkLabel1.TabStop = true;
            this.LinkLabel1.Text = "www.toolsite.example";
            //
            //Form1
            //
            this.AcceptButton = this.btnsend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnexit;
            this.ClientSize = new System.Drawing.Size(528, 559);
            this.Controls.Add(this.LinkLabel1);
            this.Controls.Add(this.btnexit);
            this.Controls.Add(this.btnsend);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "SMTP Diag Tool";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The mailer raises this for each protocol step during Connect, Send and Disconnect. Each
        /// message is appended with a trailing newline, so the log shows the server conversation in
        /// the order it happened.
        /// </summary>
        private void Htmlmailer1_OnPITrail(System.Object sender, nsoftware.IPWorks.HtmlmailerPITrailEventArgs e)
        {
            SMTP_Diag_Tool.My.MyProject.Forms.Form2.txtlog.Text = SMTP_Diag_Tool.My.MyProject.Forms.Form2.txtlog.Text + e.Message + System.Environment.NewLine;
        }

        private void Form1_Load(object sender, System.EventArgs e)
        {

        }

        private void chkssl_CheckedChanged(System.Object sender, System.EventArgs e)
        {

        }

        private void RadioButton1_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Opens the fixed web address with the system's default handler for it.
        /// </summary>
        private void LinkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.toolsite.example/?utm_source=SMTP_Diag&utm_medium=Software&utm_campaign=Software");
        }
    }
}
