/*
 * Loads a PKCS#7/CMS signature file, decodes it either as raw bytes or as base64 text, checks its
 * signature twice and shows details for each signer. ShowSignedFile drives a load: it resets the
 * UI and shared fields and calls IsSignedFile, which fills infoSigners, unsignedFile,
 * integrityFileInfo and signedFileInfo. It then fills the signer combo box, and selecting an entry
 * runs ShowSigner, which rebuilds the property list and error text from those fields. The open and
 * save handlers write the extracted content under the name in the fifth list row that ShowSigner
 * produces, so they depend on that row order.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace P7SViewer
{
    public partial class FormP7SViewer : Form
    {
        #region members

        //check if the app is a demo version or not
        private bool isDemoVersion = true;

        //stores the date of the first run, used for the demo expiration
        private String _CONFIGURATION_FILE_ = Application.UserAppDataPath + "\\config.xml";

        // holds information about signers
        private List<SignerInformations> infoSigners = new List<SignerInformations>();

        // data for an unsigned file
        private byte[] unsignedFile;

        // errors containing the crypto errors occured
        private string signedFileInfo;
        /// <summary>
        /// Holds StringEN.messageIntegrityOK when the signature-only check in IsSignedFile passed,
        /// otherwise that check's exception message; ShowSigner compares against that exact string
        /// to choose the row text and icon.
        /// </summary>
        private string integrityFileInfo;

        #endregion

        #region constructors

        public FormP7SViewer()
        {
            this.InitializeComponent();
            // SetLanguage runs after InitializeComponent because it overwrites the designer's
            // texts, including resetting the path label to the no-file text.
            this.SetLanguage();
        }

        public FormP7SViewer(string sourceFile)
        {
            this.InitializeComponent();
            this.SetLanguage();
            // Set after SetLanguage, which would otherwise replace it with the no-file text;
            // ShowSignedFile sets it again.
            inputBox.Text = sourceFile;
            // Shows the window before loading, so the load's message boxes and DoEvents calls
            // happen over a visible form.
            Show();
            ShowSignedFile(sourceFile);
        }

        #endregion

        #region private methods

        /// <summary>
        /// loads current language
        /// </summary>
        private void SetLanguage()
        {
            // isDemoVersion selects which title string goes into both the caption and the status
            // bar.
            if (isDemoVersion)
            {
                this.Text = StringEN.formP7SViewerDemo;
                this.toolStripStatusLabel.Text = StringEN.formP7SViewerDemo;
            }
            else
            {
                this.Text = StringEN.formP7SViewer;
                this.toolStripStatusLabel.Text = StringEN.formP7SViewer;
            }
            labelSource.Text = StringEN.labelSource;
            inputBox.Text = StringEN.labelNoFileSelected;
            groupBoxSigners.Text = StringEN.groupBoxSigners;
            labelSigners.Text = StringEN.labelSigners;
            buttonShowCertificate.Text = StringEN.buttonShowCertificate;
            buttonOpenUnsignedFile.Text = StringEN.buttonOpenUnsignedFile;
            buttonSaveUnsignedFile.Text = StringEN.buttonSaveUnsignedFile;
            buttonQuit.Text = StringEN.buttonQuit;
        }

        /// <summary>
        /// The open and save buttons are toggled together because both write unsignedFile.
        /// </summary>
        private void ButtonsUnsignedFileEnabled(bool enabled)
        {
            buttonOpenUnsignedFile.Enabled = enabled;
            buttonSaveUnsignedFile.Enabled = enabled;
        }

        private void buttonAbout_Click(object sender, EventArgs e)
        {
            AboutBox aBox = new AboutBox();
            aBox.ShowDialog();
        }

        private void buttonQuit_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not only this form.
            Application.Exit();
        }

        private void ShowSignedFile(string fileName)
        {
            try
            {
                // On an expired demo, No returns without loading and Yes tries to start the
                // purchase page and returns. If starting it throws, the empty catch lets execution
                // continue into the load below.
                if (!this.IsLicensed())
                {
                    DialogResult resultbox = MessageBox.Show("This demo version has expired. \n\nDo you wish to buy P7S Viewer?", StringEN.MessageBoxInformation, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (resultbox == DialogResult.No)
                        return;

                    else
                        if (resultbox == DialogResult.Yes)
                        {
                            try
                            {
                                Process.Start("http://www.vendor.example/signp7s.htm");
                                return;
                            }
                            catch { }
                        }
                }

                // Buttons are enabled before checking; IsSignedFile and ShowSigner disable them
                // when decoding, the integrity check or the document name fails. unsignedFile is
                // reset so content from a previously loaded file is not written.
                ButtonsUnsignedFileEnabled(true);
                unsignedFile = null;
                textBoxCryptoErrors.Text = StringEN.textBoxCryptoErrorsWait;
                inputBox.Text = fileName;
                toolStripStatusLabel.Text = StringEN.toolStripSelectedFile + Path.GetFileName(fileName);
                // Lets the wait text and new path repaint before the file is read and checked.
                Application.DoEvents();
                comboBoxSigners.Items.Clear();
                listViewSignedFileProperties.Items.Clear();
                infoSigners.Clear();

                // check whether the input file is signed or not
                if (!IsSignedFile(inputBox.Text))
                {
                    // When decoding fails, IsSignedFile has written the reason into
                    // signedFileInfo.
                    textBoxCryptoErrors.Text = StringEN.textBoxCryptoErrorsFileInformation + signedFileInfo;
                    return;
                }
                // adds all signers in ComboBox
                foreach (SignerInformations signer in infoSigners)
                    comboBoxSigners.Items.Add(signer.SubjectName);

                // by default, signer #1 is selected
                comboBoxSigners.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Any exception during the load, including from filling the combo box, ends up in
                // this single error box.
                MessageBox.Show(ex.Message, StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonSelectSource_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog OFD = new OpenFileDialog();
                OFD.RestoreDirectory = true;       // Restore the original directory when the dialog is closed
                OFD.Multiselect = false;
                // Only .p7s files can be picked; the dialog allows no other filter.
                OFD.Filter = "P7S files (*.p7s)|*.p7s";
                OFD.Title = StringEN.openP7SSignedFileTitle;
                if (OFD.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The comparison is exact and case-sensitive; the file is still loaded after the
                // warning.
                if (Path.GetFileName(OFD.FileName) == "smime.p7s")
                    MessageBox.Show("This file seems to be an email electronic signature. To be viewed properly, original e-mail should to be opened with a compatible program (e.g. Microsoft Outlook).", StringEN.MessageBoxWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                ShowSignedFile(OFD.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// shows specific info about a signer
        /// </summary>
        /// <param name="signer">signer info</param>
        private void ShowSigner(SignerInformations signer)
        {
            // Rows are added in a fixed order: issuer, subject, date, algorithm, document name,
            // reason, certificate status, integrity. The open and save handlers read the name from
            // Items[4], so adding a row above it changes what they read.
            listViewSignedFileProperties.Items.Clear();
            ListViewItem listViewItemSignedFileProperties;
            try
            {
                // Certificate issuer
                listViewItemSignedFileProperties = listViewSignedFileProperties.Items.Add(StringEN.listViewSignedFilePropertiesIssuer);
                listViewItemSignedFileProperties.SubItems.Add(signer.CertificateIssuer);
                // Image indexes refer to positions in the designer's image list, for example 24 is
                // chart_organisation.png and 20 is accept.png.
                listViewItemSignedFileProperties.ImageIndex = 24;

                // Subject name
                listViewItemSignedFileProperties = listViewSignedFileProperties.Items.Add(StringEN.listViewSignedFilePropertiesSubjectName);
                listViewItemSignedFileProperties.SubItems.Add(signer.SubjectName);
                listViewItemSignedFileProperties.ImageIndex = 17;

                // Signing date
                listViewItemSignedFileProperties = listViewSignedFileProperties.Items.Add(StringEN.listViewSignedFilePropertiesSigningDate);
                listViewItemSignedFileProperties.SubItems.Add(signer.SigningDate);
                listViewItemSignedFileProperties.ImageIndex = 25;

                // Signing algorithm
                listViewItemSignedFileProperties = listViewSignedFileProperties.Items.Add(StringEN.listViewSignedFilePropertiesSigningAlgorithm);
                listViewItemSignedFileProperties.SubItems.Add(signer.SigningAlgorithm);
                listViewItemSignedFileProperties.ImageIndex = 23;

                // show the file-name containted on the SignedCms object
                listViewItemSignedFileProperties = listViewSignedFileProperties.Items.Add(StringEN.listViewSignedFilePropertiesSignedDocumentName);
                listViewItemSignedFileProperties.ImageIndex = 29;
                // With no stored document name, the inner name of the .p7s decides: "report.p7s"
                // gives "report", which has no dot, so the open and save buttons are disabled;
                // "report.pdf.p7s" gives "report.pdf", which is shown as the document name.
                if (signer.DocumentName == SignerStatus.InformationUnknown && !Path.GetFileNameWithoutExtension(inputBox.Text).Contains("."))
                    ButtonsUnsignedFileEnabled(false);
                if (signer.DocumentName == SignerStatus.InformationUnknown && Path.GetFileNameWithoutExtension(inputBox.Text).Contains("."))
                {
                    try
                    {
                        listViewItemSignedFileProperties.SubItems.Add(Path.GetFileNameWithoutExtension(inputBox.Text));
                    }
                    catch
                    {
                        listViewItemSignedFileProperties.SubItems.Add(SignerStatus.InformationUnknown);
                    }
                }
                else
                    listViewItemSignedFileProperties.SubItems.Add(signer.DocumentName);

                // Signing reason
                listViewItemSignedFileProperties = listViewSignedFileProperties.Items.Add(StringEN.listViewSignedFilePropertiesSigningReason);
                listViewItemSignedFileProperties.ImageIndex = 28;
                listViewItemSignedFileProperties.SubItems.Add(signer.SigningReason);

                // Show whether the certificate is valid or  not
                listViewItemSignedFileProperties = listViewSignedFileProperties.Items.Add(StringEN.listViewSignedFilePropertiesCertificateStatus);
                // Matches the signer's certificate text against the SignerStatus constant; any
                // other text counts as not valid and gets the exclamation icon (22).
                if (signer.CertificateValid == SignerStatus.CertificateStatusValid)
                {
                    listViewItemSignedFileProperties.SubItems.Add(SignerStatus.CertificateStatusValid);
                    listViewItemSignedFileProperties.ImageIndex = 20;
                }
                else
                {
                    listViewItemSignedFileProperties.SubItems.Add(SignerStatus.CertificateStatusNotValid);
                    listViewItemSignedFileProperties.ImageIndex = 22;
                }

                // show the icon and status of the file integrity
                listViewItemSignedFileProperties = listViewSignedFileProperties.Items.Add(StringEN.listViewIntegrityPropertiesCertificateStatus);
                // Only the exact OK string counts as intact; otherwise the stored exception
                // message is shown.
                if (integrityFileInfo == StringEN.messageIntegrityOK)
                {
                    listViewItemSignedFileProperties.SubItems.Add(StringEN.messageIntegrityOK);
                    listViewItemSignedFileProperties.ImageIndex = 20;
                }
                else
                {
                    listViewItemSignedFileProperties.SubItems.Add(integrityFileInfo); // error message
                    listViewItemSignedFileProperties.ImageIndex = 22;
                }

                textBoxCryptoErrors.Text = StringEN.textBoxCryptoErrorsIntegrityInformation + integrityFileInfo + "\r\n\r\n";
                // Line breaks are removed from the file information so it stays on one line in the
                // text box.
                textBoxCryptoErrors.Text += StringEN.textBoxCryptoErrorsFileInformation + signedFileInfo.Replace("\r\n", "") + "\r\n";
                // The signer count is added only when more than one signer exists.
                if (infoSigners.Count > 1)
                    textBoxCryptoErrors.Text += StringEN.textBoxCryptoErrorsNumberOfSigners + infoSigners.Count + "\r\n";
                textBoxCryptoErrors.Text += "\r\n";
                textBoxCryptoErrors.Text += StringEN.textBoxCryptoErrorsCertificateInformation + signer.CertificateValid;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// checks if the inputFile is a signed file or not
        /// </summary>
        /// <param name="inputFile">filename we want to check</param>
        /// <returns>TRUE if the file is signed, FALSE for unsigned files</returns>
        private bool IsSignedFile(string inputFile)
        {
            //SignedCms reads a signed file with the content included in the file
            SignedCms signedFile = new SignedCms();
            // Stays null until the file is read; on the base64 path it is replaced by the decoded
            // bytes.
            byte[] signedData = null;
            //set when the signature check reports errors
            bool hasCryptoErrors = false;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                // The whole file is read into memory before decoding.
                signedData = File.ReadAllBytes(inputFile);

                //try to decode signedData as binary data
                try
                {
                    // First attempt: decode the bytes as binary DER-encoded CMS.
                    signedFile.Decode(signedData);
                }
                //try to decode the file as base64 text
                catch
                {
                    try
                    {
                        // Fallback for text files: the file is read again as text and
                        // base64-decoded; any failure in this block ends the check with false.
                        ContentInfo cryptoInfo = new ContentInfo(signedData);
                        signedFile = new SignedCms(SubjectIdentifierType.SubjectKeyIdentifier, cryptoInfo, false);
                        //try to decode the file like base64 signed file
                        signedData = Convert.FromBase64String(File.ReadAllText(inputFile));
                        // decodes the signed file
                        signedFile.Decode(signedData);
                    }
                    catch (Exception ex)
                    {
                        // Records the reason for ShowSignedFile and restores the cursor here,
                        // because the normal reset at the end of the method is not reached on this
                        // return.
                        ButtonsUnsignedFileEnabled(false);
                        signedFileInfo = StringEN.signedFileInfoNotValid + ex.Message;
                        MessageBox.Show(StringEN.signedFileInfoNotValid + "\n" + ex.Message, StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Cursor = Cursors.Arrow;
                        return false;
                    }
                }
                // Extract the unsigned data and stores in memory
                try
                {
                    // With verifySignatureOnly true, only the signatures are checked, not the
                    // certificates; on success the embedded content becomes unsignedFile. On
                    // failure unsignedFile stays null and the buttons are disabled.
                    signedFile.CheckSignature(signedFile.Certificates, true);
                    unsignedFile = signedFile.ContentInfo.Content;
                    integrityFileInfo = StringEN.messageIntegrityOK;
                }
                catch (CryptographicException ex)
                {
                    integrityFileInfo = ex.Message;
                    ButtonsUnsignedFileEnabled(false);
                }

                //check if there are crypto errors like expired valability of certificates
                try
                {
                    // With verifySignatureOnly false, the certificates are validated as well, so
                    // problems such as expired certificates surface here; the message goes to
                    // signedFileInfo.
                    signedFile.CheckSignature(signedFile.Certificates, false);
                }
                catch (CryptographicException ex)
                {
                    signedFileInfo = ex.Message;
                    hasCryptoErrors = true;
                }

                // show signature information
                infoSigners.Clear();
                // One entry per SignerInfo, in the same order later used for the combo box, so a
                // combo index is also an index into infoSigners.
                foreach (SignerInfo currentSigner in signedFile.SignerInfos)
                    infoSigners.Add(new SignerInformations(currentSigner));
            }
            catch (Exception ex)
            {
                // Reading the file or building signer data failed; the cursor is restored and
                // false returned without updating signedFileInfo.
                this.Cursor = Cursors.Arrow;
                ButtonsUnsignedFileEnabled(false);
                MessageBox.Show(ex.Message, StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // signedFileInfo gets the OK text only when the full certificate check passed;
            // otherwise it keeps that check's exception message.
            if (!hasCryptoErrors)
                signedFileInfo = SignerStatus.FileIsSignedOK;

            this.Cursor = Cursors.Arrow;
            return true;
        }

        // displays the certificate
        private void buttonShowCertificate_Click(object sender, EventArgs e)
        {
            // Nothing is loaded, so there is no certificate to show.
            if (comboBoxSigners.Items.Count == 0)
            {
                return;
            }
            try
            {
                // The combo box index matches the infoSigners index because both are filled in the
                // same order.
                X509Certificate2UI.DisplayCertificate(infoSigners[comboBoxSigners.SelectedIndex].Certificate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void comboBoxSigners_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs when ShowSignedFile sets the selection to the first signer, which gives
            // the initial display.
            ShowSigner(infoSigners[comboBoxSigners.SelectedIndex]);
        }

        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The name comes from the document-name row; GetFileName drops any directory
                // parts, so the file is written directly into the temp folder and then opened by
                // the shell's default program for its type.
                string documentName = Path.GetFileName(listViewSignedFileProperties.Items[4].SubItems[1].Text);
                string fileName = Path.Combine(Path.GetTempPath(), documentName);
                File.WriteAllBytes(fileName, unsignedFile);
                Process.Start(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog SFD = new SaveFileDialog();
                try
                {
                    // GetDirectoryName can throw on an unusual path; the error is ignored and the
                    // dialog opens in its default folder.
                    SFD.InitialDirectory = Path.GetDirectoryName(inputBox.Text);
                }
                catch
                {
                }
                SFD.AddExtension = true;
                // The filter follows the document name's extension, for example "report.pdf" gives
                // "(*.pdf)|*.pdf" after the file-type text; a name without an extension uses the
                // all-files filter.
                if (Path.GetExtension(listViewSignedFileProperties.Items[4].SubItems[1].Text).Length == 0)
                    SFD.Filter = StringEN.saveP7SUnsignedFileFilterAll;
                else
                    SFD.Filter = StringEN.saveP7SUnsignedFileFilterFileType + "(*" + Path.GetExtension(listViewSignedFileProperties.Items[4].SubItems[1].Text) + ")|*" + Path.GetExtension(listViewSignedFileProperties.Items[4].SubItems[1].Text);

                SFD.Title = StringEN.saveP7SUnsignedFileTitle;
                SFD.FileName = listViewSignedFileProperties.Items[4].SubItems[1].Text;
                if (SFD.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // Writes the content extracted by the signature-only check; the success message
                // appears only if this write does not throw.
                File.WriteAllBytes(SFD.FileName, unsignedFile);
                MessageBox.Show(StringEN.MessageBoxSaveP7SUnsignedFile, StringEN.MessageBoxInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

    }
}
