/*
 * Stand-in for the Windows certificate dialog (X509Certificate2UI), which is part of the Windows
 * host and throws NotImplementedException under Mono. Compiled into P7SViewer only when the build
 * is not on Windows, so that FormP7SViewer's call reaches it: it shows the details of the
 * certificate handed to it in a plain modal window.
 */
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace P7SViewer
{
    static class X509Certificate2UI
    {
        public static void DisplayCertificate(X509Certificate2 certificate)
        {
            using (Form form = new Form())
            {
                TextBox details = new TextBox();
                details.Multiline = true;
                details.ReadOnly = true;
                details.ScrollBars = ScrollBars.Vertical;
                details.Dock = DockStyle.Fill;
                details.Text = "Subject: " + certificate.Subject + "\r\n"
                    + "Issuer: " + certificate.Issuer + "\r\n"
                    + "Valid from: " + certificate.NotBefore + "\r\n"
                    + "Valid to: " + certificate.NotAfter + "\r\n"
                    + "Serial number: " + certificate.SerialNumber + "\r\n"
                    + "Thumbprint: " + certificate.Thumbprint + "\r\n"
                    + "Signature algorithm: " + certificate.SignatureAlgorithm.FriendlyName + "\r\n"
                    + "Public key: " + certificate.PublicKey.Oid.FriendlyName + " " + certificate.PublicKey.Key.KeySize + "\r\n"
                    + "Version: " + certificate.Version;
                Button buttonClose = new Button();
                buttonClose.Text = "&Close";
                buttonClose.DialogResult = DialogResult.OK;
                buttonClose.Dock = DockStyle.Bottom;
                form.Controls.Add(details);
                form.Controls.Add(buttonClose);
                form.AcceptButton = buttonClose;
                form.CancelButton = buttonClose;
                form.Text = "Certificate";
                form.ClientSize = new Size(420, 200);
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog();
            }
        }
    }
}
