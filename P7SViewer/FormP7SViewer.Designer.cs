using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace P7SViewer
{
    partial class FormP7SViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormP7SViewer));
            this.buttonAbout = new System.Windows.Forms.Button();
            this.buttonQuit = new System.Windows.Forms.Button();
            this.buttonSelectSource = new System.Windows.Forms.Button();
            this.inputBox = new System.Windows.Forms.Label();
            this.labelSource = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.comboBoxSigners = new System.Windows.Forms.ComboBox();
            this.buttonShowCertificate = new System.Windows.Forms.Button();
            this.groupBoxSigners = new System.Windows.Forms.GroupBox();
            this.textBoxCryptoErrors = new System.Windows.Forms.TextBox();
            this.listViewSignedFileProperties = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.labelSigners = new System.Windows.Forms.Label();
            this.buttonOpenUnsignedFile = new System.Windows.Forms.Button();
            this.buttonSaveUnsignedFile = new System.Windows.Forms.Button();
            this.statusStrip.SuspendLayout();
            this.groupBoxSigners.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAbout
            // 
            this.buttonAbout.Location = new System.Drawing.Point(379, 383);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(25, 24);
            this.buttonAbout.TabIndex = 5;
            this.buttonAbout.Text = "?";
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // buttonQuit
            // 
            this.buttonQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonQuit.Location = new System.Drawing.Point(298, 383);
            this.buttonQuit.Name = "buttonQuit";
            this.buttonQuit.Size = new System.Drawing.Size(75, 24);
            this.buttonQuit.TabIndex = 4;
            this.buttonQuit.Text = "&Quit";
            this.buttonQuit.UseVisualStyleBackColor = true;
            this.buttonQuit.Click += new System.EventHandler(this.buttonQuit_Click);
            // 
            // buttonSelectSource
            // 
            this.buttonSelectSource.Location = new System.Drawing.Point(19, 31);
            this.buttonSelectSource.Name = "buttonSelectSource";
            this.buttonSelectSource.Size = new System.Drawing.Size(30, 20);
            this.buttonSelectSource.TabIndex = 0;
            this.buttonSelectSource.Text = "...";
            this.buttonSelectSource.UseVisualStyleBackColor = true;
            this.buttonSelectSource.Click += new System.EventHandler(this.buttonSelectSource_Click);
            // 
            // inputBox
            // 
            this.inputBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.inputBox.Location = new System.Drawing.Point(55, 31);
            this.inputBox.Name = "inputBox";
            this.inputBox.Size = new System.Drawing.Size(349, 20);
            this.inputBox.TabIndex = 9;
            this.inputBox.Text = "<no file selected>";
            this.inputBox.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSource
            // 
            this.labelSource.AutoSize = true;
            this.labelSource.Location = new System.Drawing.Point(16, 14);
            this.labelSource.Name = "labelSource";
            this.labelSource.Size = new System.Drawing.Size(60, 13);
            this.labelSource.TabIndex = 30;
            this.labelSource.Text = "Source file:";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 416);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(410, 22);
            this.statusStrip.TabIndex = 6;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(99, 17);
            this.toolStripStatusLabel.Text = "P7S Viewer Demo";
            // 
            // comboBoxSigners
            // 
            this.comboBoxSigners.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSigners.FormattingEnabled = true;
            this.comboBoxSigners.Location = new System.Drawing.Point(57, 19);
            this.comboBoxSigners.Name = "comboBoxSigners";
            this.comboBoxSigners.Size = new System.Drawing.Size(227, 21);
            this.comboBoxSigners.TabIndex = 0;
            this.comboBoxSigners.SelectedIndexChanged += new System.EventHandler(this.comboBoxSigners_SelectedIndexChanged);
            // 
            // buttonShowCertificate
            // 
            this.buttonShowCertificate.Location = new System.Drawing.Point(290, 19);
            this.buttonShowCertificate.Name = "buttonShowCertificate";
            this.buttonShowCertificate.Size = new System.Drawing.Size(93, 23);
            this.buttonShowCertificate.TabIndex = 1;
            this.buttonShowCertificate.Text = "Show certificate";
            this.buttonShowCertificate.UseVisualStyleBackColor = true;
            this.buttonShowCertificate.Click += new System.EventHandler(this.buttonShowCertificate_Click);
            // 
            // groupBoxSigners
            // 
            this.groupBoxSigners.Controls.Add(this.textBoxCryptoErrors);
            this.groupBoxSigners.Controls.Add(this.listViewSignedFileProperties);
            this.groupBoxSigners.Controls.Add(this.labelSigners);
            this.groupBoxSigners.Controls.Add(this.comboBoxSigners);
            this.groupBoxSigners.Controls.Add(this.buttonShowCertificate);
            this.groupBoxSigners.Location = new System.Drawing.Point(12, 57);
            this.groupBoxSigners.Name = "groupBoxSigners";
            this.groupBoxSigners.Size = new System.Drawing.Size(392, 320);
            this.groupBoxSigners.TabIndex = 1;
            this.groupBoxSigners.TabStop = false;
            this.groupBoxSigners.Text = "Details about signed file";
            // 
            // textBoxCryptoErrors
            // 
            this.textBoxCryptoErrors.Location = new System.Drawing.Point(9, 205);
            this.textBoxCryptoErrors.Multiline = true;
            this.textBoxCryptoErrors.Name = "textBoxCryptoErrors";
            this.textBoxCryptoErrors.ReadOnly = true;
            this.textBoxCryptoErrors.ScrollBars = ScrollBars.Vertical;
            this.textBoxCryptoErrors.Size = new System.Drawing.Size(374, 106);
            this.textBoxCryptoErrors.TabIndex = 3;
            // 
            // listViewSignedFileProperties
            // 
            this.listViewSignedFileProperties.AutoArrange = false;
            this.listViewSignedFileProperties.BackColor = Color.White;
            this.listViewSignedFileProperties.BorderStyle = BorderStyle.FixedSingle;
            this.listViewSignedFileProperties.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3});
            this.listViewSignedFileProperties.FullRowSelect = true;
            this.listViewSignedFileProperties.HeaderStyle = ColumnHeaderStyle.None;
            this.listViewSignedFileProperties.Location = new System.Drawing.Point(9, 58);
            this.listViewSignedFileProperties.MultiSelect = false;
            this.listViewSignedFileProperties.Name = "listViewSignedFileProperties";
            this.listViewSignedFileProperties.ShowItemToolTips = true;
            this.listViewSignedFileProperties.Size = new System.Drawing.Size(374, 141);
            this.listViewSignedFileProperties.SmallImageList = this.imageList;
            this.listViewSignedFileProperties.TabIndex = 2;
            this.listViewSignedFileProperties.UseCompatibleStateImageBehavior = false;
            this.listViewSignedFileProperties.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Atribute";
            this.columnHeader2.Width = 166;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Valoare";
            this.columnHeader3.Width = 200;
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Icon_32.ico");
            this.imageList.Images.SetKeyName(1, "Icon_33.ico");
            this.imageList.Images.SetKeyName(2, "CLOCK.BMP");
            this.imageList.Images.SetKeyName(3, "smtp.bmp");
            this.imageList.Images.SetKeyName(4, "soc.gif");
            this.imageList.Images.SetKeyName(5, "functia.ico");
            this.imageList.Images.SetKeyName(6, "ro.jpg");
            this.imageList.Images.SetKeyName(7, "certificate.gif");
            this.imageList.Images.SetKeyName(8, "algoritm.ico");
            this.imageList.Images.SetKeyName(9, "fisier.bmp");
            this.imageList.Images.SetKeyName(10, "ALERTS.BMP");
            this.imageList.Images.SetKeyName(11, "_information.bmp");
            this.imageList.Images.SetKeyName(12, "USER.BMP");
            this.imageList.Images.SetKeyName(13, "USERS.BMP");
            this.imageList.Images.SetKeyName(14, "Icon_40.ico");
            this.imageList.Images.SetKeyName(15, "transports.bmp");
            this.imageList.Images.SetKeyName(16, "Icon_96.ico");
            this.imageList.Images.SetKeyName(17, "valid.bmp");
            this.imageList.Images.SetKeyName(18, "warning.bmp");
            this.imageList.Images.SetKeyName(19, "error.bmp");
            this.imageList.Images.SetKeyName(20, "accept.png");
            this.imageList.Images.SetKeyName(21, "error.png");
            this.imageList.Images.SetKeyName(22, "exclamation.png");
            this.imageList.Images.SetKeyName(23, "key.png");
            this.imageList.Images.SetKeyName(24, "chart_organisation.png");
            this.imageList.Images.SetKeyName(25, "clock.png");
            this.imageList.Images.SetKeyName(26, "pencil_add.png");
            this.imageList.Images.SetKeyName(27, "layout.png");
            this.imageList.Images.SetKeyName(28, "comment.png");
            this.imageList.Images.SetKeyName(29, "script_key.png");
            // 
            // labelSigners
            // 
            this.labelSigners.AutoSize = true;
            this.labelSigners.Location = new System.Drawing.Point(6, 24);
            this.labelSigners.Name = "labelSigners";
            this.labelSigners.Size = new System.Drawing.Size(45, 13);
            this.labelSigners.TabIndex = 39;
            this.labelSigners.Text = "Signers:";
            // 
            // buttonOpenUnsignedFile
            // 
            this.buttonOpenUnsignedFile.Enabled = false;
            this.buttonOpenUnsignedFile.Location = new System.Drawing.Point(12, 383);
            this.buttonOpenUnsignedFile.Name = "buttonOpenUnsignedFile";
            this.buttonOpenUnsignedFile.Size = new System.Drawing.Size(115, 24);
            this.buttonOpenUnsignedFile.TabIndex = 2;
            this.buttonOpenUnsignedFile.Text = "Open unsigned file";
            this.buttonOpenUnsignedFile.UseVisualStyleBackColor = true;
            this.buttonOpenUnsignedFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // buttonSaveUnsignedFile
            // 
            this.buttonSaveUnsignedFile.Enabled = false;
            this.buttonSaveUnsignedFile.Location = new System.Drawing.Point(133, 383);
            this.buttonSaveUnsignedFile.Name = "buttonSaveUnsignedFile";
            this.buttonSaveUnsignedFile.Size = new System.Drawing.Size(117, 24);
            this.buttonSaveUnsignedFile.TabIndex = 3;
            this.buttonSaveUnsignedFile.Text = "Save unsigned file";
            this.buttonSaveUnsignedFile.UseVisualStyleBackColor = true;
            this.buttonSaveUnsignedFile.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // FormP7SViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonQuit;
            this.ClientSize = new System.Drawing.Size(410, 438);
            this.Controls.Add(this.buttonSaveUnsignedFile);
            this.Controls.Add(this.buttonOpenUnsignedFile);
            this.Controls.Add(this.groupBoxSigners);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.labelSource);
            this.Controls.Add(this.buttonSelectSource);
            this.Controls.Add(this.inputBox);
            this.Controls.Add(this.buttonQuit);
            this.Controls.Add(this.buttonAbout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormP7SViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "P7S Viewer Demo";
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.groupBoxSigners.ResumeLayout(false);
            this.groupBoxSigners.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button buttonAbout;
        private System.Windows.Forms.Button buttonQuit;
        private System.Windows.Forms.Button buttonSelectSource;
        private System.Windows.Forms.Label inputBox;
        private System.Windows.Forms.Label labelSource;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ComboBox comboBoxSigners;
        private System.Windows.Forms.Button buttonShowCertificate;
        private System.Windows.Forms.GroupBox groupBoxSigners;
        private System.Windows.Forms.Label labelSigners;
        private System.Windows.Forms.ListView listViewSignedFileProperties;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TextBox textBoxCryptoErrors;
        private System.Windows.Forms.Button buttonOpenUnsignedFile;
        private System.Windows.Forms.Button buttonSaveUnsignedFile;

        /// <summary>
        /// checks if the demo version is expired
        /// </summary>
        /// <returns></returns>
        private bool IsLicensed()
        {
            if (isDemoVersion == false)
            {
                return true;
            }
            else
            {
                DateTime date;
                if (!File.Exists(_CONFIGURATION_FILE_))
                {
                    try
                    {
                        File.WriteAllText(_CONFIGURATION_FILE_, DateTime.Now.Ticks.ToString());
                    }
                    catch
                    {
                        return true;
                    }
                }
                else
                {
                    try
                    {
                        date = new DateTime(long.Parse(File.ReadAllText(_CONFIGURATION_FILE_)));
                        if (DateTime.Now > (date.AddDays((double)32)))
                        {
                            return false;
                        }
                        return true;
                    }
                    catch
                    {
                        return true;
                    }
                }
            }
            return true;
        }
    }
}
