namespace BinaryDomainConfiguration
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_TabControl = new System.Windows.Forms.TabControl();
            this.m_GraphicsPage = new System.Windows.Forms.TabPage();
            this.m_GraphicsConfiguration = new BinaryDomainConfiguration.GraphicsConfiguration();
            this.m_AudioPage = new System.Windows.Forms.TabPage();
            this.m_AudioConfiguration = new BinaryDomainConfiguration.AudioConfiguration();
            this.m_InputPage = new System.Windows.Forms.TabPage();
            this.m_InputConfiguration = new BinaryDomainConfiguration.InputConfiguration();
            this.m_LanguagePage = new System.Windows.Forms.TabPage();
            this.m_LanguageConfiguration = new BinaryDomainConfiguration.LanguageConfiguration();
            this.m_OKButton = new System.Windows.Forms.Button();
            this.m_CancelButton = new System.Windows.Forms.Button();
            this.m_TabControl.SuspendLayout();
            this.m_GraphicsPage.SuspendLayout();
            this.m_AudioPage.SuspendLayout();
            this.m_InputPage.SuspendLayout();
            this.m_LanguagePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TabControl
            // 
            this.m_TabControl.Controls.Add(this.m_GraphicsPage);
            this.m_TabControl.Controls.Add(this.m_AudioPage);
            this.m_TabControl.Controls.Add(this.m_InputPage);
            this.m_TabControl.Controls.Add(this.m_LanguagePage);
            this.m_TabControl.Location = new System.Drawing.Point(6, 6);
            this.m_TabControl.Name = "m_TabControl";
            this.m_TabControl.SelectedIndex = 0;
            this.m_TabControl.Size = new System.Drawing.Size(866, 540);
            this.m_TabControl.TabIndex = 0;
            // 
            // m_GraphicsPage
            // 
            this.m_GraphicsPage.Controls.Add(this.m_GraphicsConfiguration);
            this.m_GraphicsPage.Name = "m_GraphicsPage";
            this.m_GraphicsPage.Text = "Graphics";
            // 
            // m_GraphicsConfiguration
            // 
            this.m_GraphicsConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GraphicsConfiguration.Name = "m_GraphicsConfiguration";
            // 
            // m_AudioPage
            // 
            this.m_AudioPage.Controls.Add(this.m_AudioConfiguration);
            this.m_AudioPage.Name = "m_AudioPage";
            this.m_AudioPage.Text = "Audio";
            // 
            // m_AudioConfiguration
            // 
            this.m_AudioConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_AudioConfiguration.Name = "m_AudioConfiguration";
            // 
            // m_InputPage
            // 
            this.m_InputPage.Controls.Add(this.m_InputConfiguration);
            this.m_InputPage.Name = "m_InputPage";
            this.m_InputPage.Text = "Input";
            // 
            // m_InputConfiguration
            // 
            this.m_InputConfiguration.Location = new System.Drawing.Point(0, 0);
            this.m_InputConfiguration.Name = "m_InputConfiguration";
            // 
            // m_LanguagePage
            // 
            this.m_LanguagePage.Controls.Add(this.m_LanguageConfiguration);
            this.m_LanguagePage.Name = "m_LanguagePage";
            this.m_LanguagePage.Text = "Language";
            // 
            // m_LanguageConfiguration
            // 
            this.m_LanguageConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LanguageConfiguration.Name = "m_LanguageConfiguration";
            // 
            // m_OKButton
            // 
            this.m_OKButton.Location = new System.Drawing.Point(688, 552);
            this.m_OKButton.Name = "m_OKButton";
            this.m_OKButton.Size = new System.Drawing.Size(88, 28);
            this.m_OKButton.TabIndex = 1;
            this.m_OKButton.Text = "OK";
            this.m_OKButton.UseVisualStyleBackColor = true;
            this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
            // 
            // m_CancelButton
            // 
            this.m_CancelButton.Location = new System.Drawing.Point(784, 552);
            this.m_CancelButton.Name = "m_CancelButton";
            this.m_CancelButton.Size = new System.Drawing.Size(88, 28);
            this.m_CancelButton.TabIndex = 2;
            this.m_CancelButton.Text = "Cancel";
            this.m_CancelButton.UseVisualStyleBackColor = true;
            this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(878, 586);
            this.Controls.Add(this.m_CancelButton);
            this.Controls.Add(this.m_OKButton);
            this.Controls.Add(this.m_TabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuration";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.m_TabControl.ResumeLayout(false);
            this.m_GraphicsPage.ResumeLayout(false);
            this.m_AudioPage.ResumeLayout(false);
            this.m_InputPage.ResumeLayout(false);
            this.m_LanguagePage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl m_TabControl;
        private System.Windows.Forms.TabPage m_GraphicsPage;
        private System.Windows.Forms.TabPage m_AudioPage;
        private System.Windows.Forms.TabPage m_InputPage;
        private System.Windows.Forms.TabPage m_LanguagePage;
        private GraphicsConfiguration m_GraphicsConfiguration;
        private AudioConfiguration m_AudioConfiguration;
        private InputConfiguration m_InputConfiguration;
        private LanguageConfiguration m_LanguageConfiguration;
        private System.Windows.Forms.Button m_OKButton;
        private System.Windows.Forms.Button m_CancelButton;
    }
}
