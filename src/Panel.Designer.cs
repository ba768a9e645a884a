namespace Jalnedor
{
    partial class Panel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Panel));
            this.StartButton = new System.Windows.Forms.Button();
            this.OutputGroup = new System.Windows.Forms.GroupBox();
            this.ServerLog = new System.Windows.Forms.TextBox();
            this.OpenHTML = new System.Windows.Forms.OpenFileDialog();
            this.SetHTMLFile = new System.Windows.Forms.Button();
            this.IPv4Link = new System.Windows.Forms.LinkLabel();
            this.Copyright = new System.Windows.Forms.Label();
            this.OutputGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // StartButton
            // 
            this.StartButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.StartButton.Location = new System.Drawing.Point(12, 9);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(70, 40);
            this.StartButton.TabIndex = 0;
            this.StartButton.Text = "Starta";
            this.StartButton.UseVisualStyleBackColor = false;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // OutputGroup
            // 
            this.OutputGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OutputGroup.Controls.Add(this.ServerLog);
            this.OutputGroup.Location = new System.Drawing.Point(12, 58);
            this.OutputGroup.Name = "OutputGroup";
            this.OutputGroup.Size = new System.Drawing.Size(510, 278);
            this.OutputGroup.TabIndex = 1;
            this.OutputGroup.TabStop = false;
            this.OutputGroup.Text = "Serverlogg";
            // 
            // ServerLog
            // 
            this.ServerLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ServerLog.Location = new System.Drawing.Point(6, 19);
            this.ServerLog.Multiline = true;
            this.ServerLog.Name = "ServerLog";
            this.ServerLog.ReadOnly = true;
            this.ServerLog.ShortcutsEnabled = false;
            this.ServerLog.Size = new System.Drawing.Size(498, 253);
            this.ServerLog.TabIndex = 0;
            // 
            // OpenHTML
            // 
            this.OpenHTML.Filter = "HTML filer|*.html;*.htm|Alla filer|*.*";
            this.OpenHTML.Title = "Välj en HTML fil";
            // 
            // SetHTMLFile
            // 
            this.SetHTMLFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetHTMLFile.BackColor = System.Drawing.SystemColors.Control;
            this.SetHTMLFile.Location = new System.Drawing.Point(446, 9);
            this.SetHTMLFile.Name = "SetHTMLFile";
            this.SetHTMLFile.Size = new System.Drawing.Size(70, 40);
            this.SetHTMLFile.TabIndex = 2;
            this.SetHTMLFile.Text = "Välj fil";
            this.SetHTMLFile.UseVisualStyleBackColor = false;
            this.SetHTMLFile.Click += new System.EventHandler(this.SetHTMLFile_Click);
            // 
            // IPv4Link
            // 
            this.IPv4Link.AutoSize = true;
            this.IPv4Link.Location = new System.Drawing.Point(122, 23);
            this.IPv4Link.Name = "IPv4Link";
            this.IPv4Link.Size = new System.Drawing.Size(107, 13);
            this.IPv4Link.TabIndex = 3;
            this.IPv4Link.TabStop = true;
            this.IPv4Link.Text = "Du har inget nätverk.";
            this.IPv4Link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.IPv4Link_LinkClicked);
            // 
            // Copyright
            // 
            this.Copyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Copyright.AutoSize = true;
            this.Copyright.Location = new System.Drawing.Point(9, 339);
            this.Copyright.Name = "Copyright";
            this.Copyright.Size = new System.Drawing.Size(117, 13);
            this.Copyright.TabIndex = 4;
            this.Copyright.Text = "© 2020 Anna Exempel";
            // 
            // Panel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(534, 361);
            this.Controls.Add(this.Copyright);
            this.Controls.Add(this.IPv4Link);
            this.Controls.Add(this.SetHTMLFile);
            this.Controls.Add(this.OutputGroup);
            this.Controls.Add(this.StartButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Panel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Webbserver  |  v 1.0";
            this.Load += new System.EventHandler(this.Panel_Load);
            this.OutputGroup.ResumeLayout(false);
            this.OutputGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button StartButton;
        private System.Windows.Forms.GroupBox OutputGroup;
        private System.Windows.Forms.TextBox ServerLog;
        private System.Windows.Forms.OpenFileDialog OpenHTML;
        private System.Windows.Forms.Button SetHTMLFile;
        private System.Windows.Forms.LinkLabel IPv4Link;
        private System.Windows.Forms.Label Copyright;
    }
}
