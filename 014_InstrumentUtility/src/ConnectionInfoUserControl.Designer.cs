namespace InstrumentUtility
{
    partial class ConnectionInfoUserControl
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
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionInfoUserControl));
            this.m_gbConnectionSettings = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_tbConnectionString = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_lblFirmwareVersion = new System.Windows.Forms.Label();
            this.m_lblSerialNumber = new System.Windows.Forms.Label();
            this.m_gbConnectionSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbConnectionSettings
            // 
            this.m_gbConnectionSettings.Controls.Add(this.label1);
            this.m_gbConnectionSettings.Controls.Add(this.m_tbConnectionString);
            resources.ApplyResources(this.m_gbConnectionSettings, "m_gbConnectionSettings");
            this.m_gbConnectionSettings.Name = "m_gbConnectionSettings";
            this.m_gbConnectionSettings.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_tbConnectionString
            // 
            resources.ApplyResources(this.m_tbConnectionString, "m_tbConnectionString");
            this.m_tbConnectionString.Name = "m_tbConnectionString";
            this.m_tbConnectionString.TextChanged += new System.EventHandler(this.OnTextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // m_lblFirmwareVersion
            // 
            resources.ApplyResources(this.m_lblFirmwareVersion, "m_lblFirmwareVersion");
            this.m_lblFirmwareVersion.Name = "m_lblFirmwareVersion";
            // 
            // m_lblSerialNumber
            // 
            resources.ApplyResources(this.m_lblSerialNumber, "m_lblSerialNumber");
            this.m_lblSerialNumber.Name = "m_lblSerialNumber";
            // 
            // ConnectionInfoUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_lblSerialNumber);
            this.Controls.Add(this.m_lblFirmwareVersion);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.m_gbConnectionSettings);
            this.Name = "ConnectionInfoUserControl";
            this.m_gbConnectionSettings.ResumeLayout(false);
            this.m_gbConnectionSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox m_gbConnectionSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_tbConnectionString;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label m_lblFirmwareVersion;
        private System.Windows.Forms.Label m_lblSerialNumber;
    }
}
