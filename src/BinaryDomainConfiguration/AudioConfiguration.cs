/*
 * A WinForms control that lists output and input audio devices and a volume slider, filled through
 * DllExterns calls, with the choices written into GlobalDefs. On Load it hooks the shared timer
 * and calls Reset_Form. Reset_Form re-enumerates the devices, rebuilds the bound lists and selects
 * any entries that match a loaded user config. ResetAudio delays a rescan through the timer.
 * CollectSaveData copies the selected entries out, while volume changes are written straight to
 * the system config.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace BinaryDomainConfiguration
{
    public class AudioConfiguration : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Label m_AudioAdapterLabel;
        private ComboBox m_AudioAdapterCombo;
        private Label m_InputAudioAdapterLabel;
        private ComboBox m_InputAudioAdapterCombo;
        private TrackBar m_VolumeScroll;
        private Label m_VolumeLabel;

        /// <summary>
        /// Bound as the output combo's DataSource, so a combo index is also an index into this
        /// list: 0 is always the None entry, and 1 is Default whenever any output exists.
        /// </summary>
        List<SoundCardInfo> m_AudioAdapterList;
        /// <summary>
        /// Bound to the input combo, with the None entry always at index 0.
        /// </summary>
        List<InputAudioDevice> m_InputAudioAdapterList;

        /// <summary>
        /// Becomes true once Reset_Form finds an output device; while false, CollectSaveData leaves
        /// GlobalDefs.g_SoundConfig as it was.
        /// </summary>
        bool bValidAudioDevice;

        /// <summary>
        /// Static, so one timer is shared by every instance of this control.
        /// </summary>
        public static Timer ResetTimer = new Timer();

        public AudioConfiguration()
        {
            InitializeComponent();

            m_AudioAdapterList = new List<SoundCardInfo>();
            m_InputAudioAdapterList = new List<InputAudioDevice>();

            bValidAudioDevice = false;

            // A 0–100 range, which matches the default of 100 used when no user config is loaded.
            m_VolumeScroll.Minimum = 0;
            m_VolumeScroll.Maximum = 100;
            m_VolumeScroll.SmallChange = 10;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_AudioAdapterLabel = new System.Windows.Forms.Label();
            this.m_AudioAdapterCombo = new System.Windows.Forms.ComboBox();
            this.m_InputAudioAdapterLabel = new System.Windows.Forms.Label();
            this.m_InputAudioAdapterCombo = new System.Windows.Forms.ComboBox();
            this.m_VolumeScroll = new System.Windows.Forms.TrackBar();
            this.m_VolumeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_VolumeScroll)).BeginInit();
            this.SuspendLayout();
            // 
            // m_AudioAdapterLabel
            // 
            this.m_AudioAdapterLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_AudioAdapterLabel.Location = new System.Drawing.Point(3, 0);
            this.m_AudioAdapterLabel.Name = "m_AudioAdapterLabel";
            this.m_AudioAdapterLabel.Size = new System.Drawing.Size(396, 22);
            this.m_AudioAdapterLabel.TabIndex = 3;
            this.m_AudioAdapterLabel.Text = "Graphics Adapter";
            this.m_AudioAdapterLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_AudioAdapterCombo
            // 
            this.m_AudioAdapterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_AudioAdapterCombo.FormattingEnabled = true;
            this.m_AudioAdapterCombo.Location = new System.Drawing.Point(6, 25);
            this.m_AudioAdapterCombo.Name = "m_AudioAdapterCombo";
            this.m_AudioAdapterCombo.Size = new System.Drawing.Size(393, 21);
            this.m_AudioAdapterCombo.TabIndex = 2;
            this.m_AudioAdapterCombo.SelectedIndexChanged += new System.EventHandler(this.m_AudioAdapterCombo_SelectedIndexChanged);
            // 
            // m_InputAudioAdapterLabel
            // 
            this.m_InputAudioAdapterLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_InputAudioAdapterLabel.Location = new System.Drawing.Point(3, 127);
            this.m_InputAudioAdapterLabel.Name = "m_InputAudioAdapterLabel";
            this.m_InputAudioAdapterLabel.Size = new System.Drawing.Size(396, 22);
            this.m_InputAudioAdapterLabel.TabIndex = 5;
            this.m_InputAudioAdapterLabel.Text = "Graphics Adapter";
            this.m_InputAudioAdapterLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_InputAudioAdapterCombo
            // 
            this.m_InputAudioAdapterCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_InputAudioAdapterCombo.FormattingEnabled = true;
            this.m_InputAudioAdapterCombo.Location = new System.Drawing.Point(6, 152);
            this.m_InputAudioAdapterCombo.Name = "m_InputAudioAdapterCombo";
            this.m_InputAudioAdapterCombo.Size = new System.Drawing.Size(393, 21);
            this.m_InputAudioAdapterCombo.TabIndex = 4;
            // 
            // m_VolumeScroll
            // 
            this.m_VolumeScroll.Location = new System.Drawing.Point(6, 79);
            this.m_VolumeScroll.Name = "m_VolumeScroll";
            this.m_VolumeScroll.Size = new System.Drawing.Size(393, 45);
            this.m_VolumeScroll.TabIndex = 6;
            this.m_VolumeScroll.ValueChanged += new System.EventHandler(this.m_VolumeScroll_ValueChanged);
            this.m_VolumeScroll.Scroll += new System.EventHandler(this.m_VolumeScroll_Scroll);
            // 
            // m_VolumeLabel
            // 
            this.m_VolumeLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_VolumeLabel.Location = new System.Drawing.Point(3, 49);
            this.m_VolumeLabel.Name = "m_VolumeLabel";
            this.m_VolumeLabel.Size = new System.Drawing.Size(396, 22);
            this.m_VolumeLabel.TabIndex = 7;
            this.m_VolumeLabel.Text = "Graphics Adapter";
            this.m_VolumeLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AudioConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImage = global::BinaryDomainConfiguration.Properties.Resources.sheet3_1;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.m_VolumeLabel);
            this.Controls.Add(this.m_VolumeScroll);
            this.Controls.Add(this.m_InputAudioAdapterLabel);
            this.Controls.Add(this.m_InputAudioAdapterCombo);
            this.Controls.Add(this.m_AudioAdapterLabel);
            this.Controls.Add(this.m_AudioAdapterCombo);
            this.Name = "AudioConfiguration";
            this.Size = new System.Drawing.Size(846, 460);
            this.Load += new System.EventHandler(this.AudioConfiguration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_VolumeScroll)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AudioConfiguration_Load(object sender, EventArgs e)
        {
            ResetTimer.Tick += new EventHandler(ResetTimer_Tick);
            // 1500 ms is the delay between ResetAudio and the rescan it triggers.
            ResetTimer.Interval = 1500;

            Reset_Form();

            SetFormText();
        }

        public void ResetAudio()
        {
            // Starting only when idle means repeated calls inside the 1.5 s window collapse into
            // one rescan and don't push it later.
            if (!(ResetTimer.Enabled)) ResetTimer.Start();
        }

        private void ResetTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot, so each started wait yields exactly one
            // Reset_Form.
            ResetTimer.Stop();
            Reset_Form();
        }

        public void Reset_Form()
        {
            // Resets the native side before the device counts are read below.
            DllExterns._Reset();

            // -------------------------
            // Output
            // -------------------------
            m_AudioAdapterCombo.SelectedIndex = -1;
            // DataSource is cleared before Items.Clear because WinForms rejects changes to Items
            // while a DataSource is bound.
            m_AudioAdapterCombo.DataSource = null;
            m_AudioAdapterCombo.Items.Clear();
            m_AudioAdapterList.Clear();

            int iNumAudioDevices = DllExterns._GetNumberOfAudioDevices();

            // -------------------------
            // Input
            // -------------------------
            m_InputAudioAdapterCombo.SelectedIndex = -1;
            m_InputAudioAdapterCombo.DataSource = null;
            m_InputAudioAdapterCombo.Items.Clear();
            m_InputAudioAdapterList.Clear();

            int iNumInputAudioDevices = DllExterns._GetNumberOfInputAudioDevices();

            // -------------------------
            // Form Input Drop-Down
            // -------------------------

            InputAudioDevice oNoInputAudioDevice = new InputAudioDevice();
            oNoInputAudioDevice.m_Description = TextStore.LocalisedText.None;
            oNoInputAudioDevice.AudioGuid = GlobalDefs.GUID_NONE;

            m_InputAudioAdapterList.Add(oNoInputAudioDevice);

            // With no input devices the combo stays unbound and empty (SelectedIndex -1), and
            // CollectSaveData then falls back to the None entry.
            if (iNumInputAudioDevices > 0)
            {
                for (int i = 0; i < iNumInputAudioDevices; i++)
                {
                    InputAudioDevice oInputAudioDevice = new InputAudioDevice();
                    DllExterns._GetInputAudioData(i, ref oInputAudioDevice);

                    m_InputAudioAdapterList.Add(oInputAudioDevice);
                }

                m_InputAudioAdapterCombo.DataSource = null;
                m_InputAudioAdapterCombo.Items.Clear();
                m_InputAudioAdapterCombo.DataSource = m_InputAudioAdapterList;
                m_InputAudioAdapterCombo.DisplayMember = "DisplayName";

                m_InputAudioAdapterCombo.SelectedIndex = 0;

                // Matches on description, and the first match wins; if nothing matches, the
                // selection stays on None.
                if (GlobalDefs.g_bLoadedUserConfig)
                {
                    for (int i = 0; i < m_InputAudioAdapterList.Count(); i++)
                    {
                        if (m_InputAudioAdapterList[i].m_Description == GlobalDefs.g_SystemConfigFile.m_InputAudioAdapterDescription)
                        {
                            m_InputAudioAdapterCombo.SelectedIndex = i;
                            break;
                        }
                    }
                }

            }

      
            // -------------------------
            // Form Audio Drop-Down
            // -------------------------
            m_AudioAdapterList.Clear();

            SoundCardInfo oSoundCardInfo = new SoundCardInfo();
            oSoundCardInfo.mDisplayName = TextStore.LocalisedText.None;
            oSoundCardInfo.DeviceName = "None";
            oSoundCardInfo.DeviceID = "None";

            m_AudioAdapterList.Add(oSoundCardInfo);

            if (iNumAudioDevices > 0)
            {
                // Set true only here and never cleared, so once an output has been seen, later
                // rescans keep saving from the combo.
                bValidAudioDevice = true;
                // A rescan can find outputs where there were none, and the choice was locked then.
                m_AudioAdapterCombo.Enabled = true;

                oSoundCardInfo = new SoundCardInfo();
                oSoundCardInfo.DeviceID = "Default";
                oSoundCardInfo.DeviceName = "Default";
                oSoundCardInfo.mDisplayName = TextStore.LocalisedText.Default;

                m_AudioAdapterList.Add(oSoundCardInfo);


                for (int i = 0; i < iNumAudioDevices; i++)
                {
                    SoundCardInfo oCardData = new SoundCardInfo();
                    DllExterns._GetAudioData(i, ref oCardData);

                    m_AudioAdapterList.Add(oCardData);
                }

                m_AudioAdapterCombo.DataSource = null;
                m_AudioAdapterCombo.Items.Clear();
                m_AudioAdapterCombo.DataSource = m_AudioAdapterList;
                m_AudioAdapterCombo.DisplayMember = "DisplayName";

                // With two devices the list is None, Default, dev0, dev1, so native device i lands
                // at index i + 2.
                m_AudioAdapterCombo.SelectedIndex = 1; // Default

                // If we have a user config already, set the index accordingly
                if (GlobalDefs.g_bLoadedUserConfig)
                {
                    for (int i = 0; i < m_AudioAdapterList.Count(); i++)
                    {
                        // Matches on DeviceName, so a saved name of "Default" selects the Default
                        // entry at index 1.
                        if (m_AudioAdapterList[i].DeviceName == GlobalDefs.g_SystemConfigFile.m_AudioAdapterName)
                        {
                            m_AudioAdapterCombo.SelectedIndex = i;
                            break;
                        }
                    }
                }

            }
            else
            {
                m_AudioAdapterCombo.DataSource = null;
                m_AudioAdapterCombo.Items.Clear();
                m_AudioAdapterCombo.DataSource = m_AudioAdapterList;
                m_AudioAdapterCombo.DisplayMember = "DisplayName";

                // With only None listed, the choice is locked so the user can't pick anything
                // else.
                m_AudioAdapterCombo.Enabled = false;

                m_AudioAdapterCombo.SelectedIndex = 0;
            }

            // Setting Value fires ValueChanged, which writes the value back to m_Volume and
            // refreshes the label; a saved volume outside 0–100 makes TrackBar throw.
            if (GlobalDefs.g_bLoadedUserConfig)
            {
                m_VolumeScroll.Value = GlobalDefs.g_SystemConfigFile.m_Volume;
            }
            else
            {
                m_VolumeScroll.Value = 100;
            }
        }

        public void CollectSaveData()
        {

            // Save modes to config
            if (bValidAudioDevice)
            {
                // Reset_Form always leaves SelectedIndex at 1 or higher when a device exists, so
                // this index is valid.
                GlobalDefs.g_SoundConfig = m_AudioAdapterList[m_AudioAdapterCombo.SelectedIndex];
            }

            // Math.Max turns the -1 of an empty input combo into 0, the None entry.
            GlobalDefs.g_InputSoundConfig = m_InputAudioAdapterList[Math.Max(0, m_InputAudioAdapterCombo.SelectedIndex)];
        }

        public void SetFormText()
        {
            this.m_AudioAdapterLabel.Text = TextStore.LocalisedText.AudioAdapter;
            this.m_InputAudioAdapterLabel.Text = TextStore.LocalisedText.InputAudioDevice;
            // The label shows the live slider value, for example the localised volume text
            // followed by " : 70".
            this.m_VolumeLabel.Text = TextStore.LocalisedText.Volume + " : " + m_VolumeScroll.Value;
        }

        private void m_AudioAdapterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        public void Shutdown() { }

        private void m_VolumeScroll_Scroll(object sender, EventArgs e)
        {
            // Scroll fires on user drags, while ValueChanged also fires on programmatic changes;
            // both keep the config and the label in step.
            GlobalDefs.g_SystemConfigFile.m_Volume = m_VolumeScroll.Value;
            SetFormText();
        }

        private void m_VolumeScroll_ValueChanged(object sender, EventArgs e)
        {
            GlobalDefs.g_SystemConfigFile.m_Volume = m_VolumeScroll.Value;
            SetFormText();
        }

    }
}
