namespace BinaryDomainConfiguration
{
	partial class LanguageConfiguration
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_VoiceLanguageLabel = new System.Windows.Forms.Label();
			this.m_VoiceLanguageCombo = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// m_VoiceLanguageLabel
			// 
			this.m_VoiceLanguageLabel.AutoSize = true;
			this.m_VoiceLanguageLabel.BackColor = System.Drawing.Color.Transparent;
			this.m_VoiceLanguageLabel.Location = new System.Drawing.Point(4, 4);
			this.m_VoiceLanguageLabel.Name = "m_VoiceLanguageLabel";
			this.m_VoiceLanguageLabel.Size = new System.Drawing.Size(35, 13);
			this.m_VoiceLanguageLabel.TabIndex = 0;
			this.m_VoiceLanguageLabel.Text = "label1";
			// 
			// m_VoiceLanguageCombo
			// 
			this.m_VoiceLanguageCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_VoiceLanguageCombo.FormattingEnabled = true;
			this.m_VoiceLanguageCombo.Location = new System.Drawing.Point(4, 21);
			this.m_VoiceLanguageCombo.Name = "m_VoiceLanguageCombo";
			this.m_VoiceLanguageCombo.Size = new System.Drawing.Size(344, 21);
			this.m_VoiceLanguageCombo.TabIndex = 1;
			this.m_VoiceLanguageCombo.SelectedIndexChanged += new System.EventHandler(this.m_VoiceLanguageCombo_SelectedIndexChanged);
			// 
			// LanguageConfiguration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::BinaryDomainConfiguration.Properties.Resources.sheet2_1;
			this.Controls.Add(this.m_VoiceLanguageCombo);
			this.Controls.Add(this.m_VoiceLanguageLabel);
			this.Name = "LanguageConfiguration";
			this.Size = new System.Drawing.Size(846, 460);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label m_VoiceLanguageLabel;
		private System.Windows.Forms.ComboBox m_VoiceLanguageCombo;
	}
}
