/*
 * Drives Form1 through its controls against a LoopbackSmtpServer and checks both what reaches the
 * server and what the log window shows. xUnit builds a new instance of this class for each test,
 * so every test gets a freshly shown Form1 and its own server on a free port. Dispose then closes
 * the shared log window, the form and the server. Log reads the text box of the default Form2
 * instance, which the tests expect to hold the protocol trail of the last send.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using MimeKit;
using Xunit;

namespace SMTP_Diag_Tool.Tests
{
    public class Form1Tests : IDisposable
    {
        private readonly Form1 form = new Form1();
        private readonly LoopbackSmtpServer server = new LoopbackSmtpServer();

        public Form1Tests()
        {
            form.Show();
        }

        public void Dispose()
        {
            // Closing the shared log window lets the next test start with a new one. The last test
            // relies on a closed window being replaced on the next send.
            My.MyProject.Forms.Form2.Close();
            form.Dispose();
            server.Dispose();
        }

        private string Log
        {
            get { return My.MyProject.Forms.Form2.txtlog.Text; }
        }

        /// <summary>
        /// Fills only the four fields every send needs. Individual tests add Cc, Bcc, subject, body
        /// or credentials on top.
        /// </summary>
        private void Fill(int port)
        {
            form.txtserver.Text = "localhost";
            form.txtport.Text = port.ToString();
            form.txtfrom.Text = "sender@example.com";
            form.txtto.Text = "to@example.com";
        }

        [Fact]
        public void StartsWithIconAndDesignerDefaults()
        {
            // The icon must load from the form's resources as an Icon object, and the icon in use
            // must be the 16-pixel size.
            Assert.IsType<System.Drawing.Icon>(new ComponentResourceManager(typeof(Form1)).GetObject("$this.Icon"));
            Assert.Equal(16, form.Icon.Width);
            Assert.Equal("SMTP Diag Tool", form.Text);
            Assert.Equal("25", form.txtport.Text);
            Assert.False(form.txtuser.Enabled);
            Assert.False(form.txtpassword.Enabled);
        }

        [Fact]
        public void AuthenticationBoxTogglesUserAndPassword()
        {
            form.chkauth.Checked = true;
            Assert.True(form.txtuser.Enabled && form.txtpassword.Enabled);
            form.chkauth.Checked = false;
            Assert.False(form.txtuser.Enabled || form.txtpassword.Enabled);
        }

        [Fact]
        public void RemoveTakesOutTheSelectedAttachment()
        {
            form.lstAttachments.Items.AddRange(new object[] { "a.txt", "b.txt", "c.txt" });
            form.lstAttachments.SelectedIndex = 1;
            form.btnremove.PerformClick();
            // Index 1 is b.txt, so only the middle item should go and the other two must keep
            // their order.
            Assert.Equal(new object[] { "a.txt", "c.txt" }, form.lstAttachments.Items.Cast<object>());
        }

        [Fact]
        public void SendsMessageWithRecipientsBodyAndAttachment()
        {
            string attachment = Path.Combine(Path.GetTempPath(), "smtp-diag-note.txt");
            File.WriteAllText(attachment, "attached text");
            Fill(server.Port);
            form.txtcc.Text = "cc@example.com";
            form.txtbcc.Text = "bcc@example.com";
            form.txtsubject.Text = "Diag subject";
            form.txtmessage.Text = "<p>Hello <b>there</b></p>";
            form.lstAttachments.Items.Add(attachment);

            form.btnsend.PerformClick();

            // Bcc appears among the envelope recipients, after To and Cc in that order, while the
            // parsed message carries no Bcc header.
            Assert.Equal(new[] { "to@example.com", "cc@example.com", "bcc@example.com" }, server.Recipients);
            MimeMessage message = server.Messages.Single();
            Assert.Equal("sender@example.com", message.From.Mailboxes.Single().Address);
            Assert.Equal("to@example.com", message.To.Mailboxes.Single().Address);
            Assert.Equal("cc@example.com", message.Cc.Mailboxes.Single().Address);
            Assert.Empty(message.Bcc);
            Assert.Equal("Diag subject", message.Subject);
            Assert.Equal("<p>Hello <b>there</b></p>", message.HtmlBody.Trim());
            var part = (TextPart)message.Attachments.Single();
            Assert.Equal("smtp-diag-note.txt", part.FileName);
            Assert.Equal("attached text", part.Text);
            // The trail begins with the server greeting and puts each command on its own line. The
            // Environment.NewLine on both sides keeps MAIL FROM from matching inside some longer
            // line.
            Assert.StartsWith("220 localhost test SMTP" + Environment.NewLine, Log);
            Assert.Contains(Environment.NewLine + "MAIL FROM:<sender@example.com>" + Environment.NewLine, Log);
            // The attachment text must stay out of the log, because the lines sent after the 354
            // reply are not part of the trail.
            Assert.DoesNotContain("attached text", Log);
            Assert.EndsWith("Message Sent Successfully", Log);
            // The send button must be usable again once the send has finished.
            Assert.True(form.btnsend.Enabled);
        }

        /// <summary>
        /// Each case ties a radio button in GroupBox3 to the start of the AUTH line the server
        /// should receive. In the PLAIN case the line carries its initial response, since the
        /// loopback server offers PLAIN and accepts any AUTH at once.
        /// </summary>
        [Theory]
        [InlineData("RadioButton1", "AUTH PLAIN AHVzZXIAc2VjcmV0")]
        [InlineData("RadioButton2", "AUTH CRAM-MD5")]
        [InlineData("RadioButton3", "AUTH NTLM ")]
        public void AuthenticatesWithTheChosenMechanism(string radioButton, string authLine)
        {
            Fill(server.Port);
            form.chkauth.Checked = true;
            form.txtuser.Text = "user";
            form.txtpassword.Text = "secret";
            ((RadioButton)form.GroupBox3.Controls[radioButton]).Checked = true;

            form.btnsend.PerformClick();

            Assert.StartsWith(authLine, server.AuthLines.Single());
            Assert.Contains(Environment.NewLine + authLine, Log);
            Assert.Single(server.Messages);
            Assert.EndsWith("Message Sent Successfully", Log);

            // Sending again with authentication switched off must reach the server without a
            // second AUTH line. The AUTH count stays at one while the message count rises to two.
            form.chkauth.Checked = false;
            form.btnsend.PerformClick();

            Assert.Single(server.AuthLines);
            Assert.Equal(2, server.Messages.Count);
        }

        [Fact]
        public void RefusedConnectionIsLoggedAndClosedLogIsReopened()
        {
            // Binding to port 0 lets the system pick a free port. Stopping the listener right away
            // leaves nothing listening there, so the form's connection attempt is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Fill(closedPort);

            form.btnsend.PerformClick();

            Assert.Contains(Environment.NewLine + "Error: ", Log);
            Assert.EndsWith("Failed to send message", Log);
            Assert.True(form.btnsend.Enabled);

            // The log window from the failed send is closed by hand. The next send must then show
            // a new, visible window whose text starts afresh instead of carrying the earlier
            // failure.
            Form2 firstLog = My.MyProject.Forms.Form2;
            firstLog.Close();
            Fill(server.Port);
            form.btnsend.PerformClick();

            Assert.True(firstLog.IsDisposed);
            Assert.True(My.MyProject.Forms.Form2.Visible);
            Assert.DoesNotContain("Failed to send message", Log);
            Assert.EndsWith("Message Sent Successfully", Log);
        }
    }
}
