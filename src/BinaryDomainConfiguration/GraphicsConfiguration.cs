/*
 * Shows and edits graphics settings in a Windows Forms panel. On Load, Load_Form asks DllExterns
 * how many adapters exist, copies each adapter's data into m_GraphicsAdapterList, binds the
 * adapter and resolution combos to that list and fills the fixed option combos. It then seeds the
 * selections from GlobalDefs.g_DefaultGraphicsCFGList when no user config was loaded, or from
 * GlobalDefs.g_SystemConfigFile otherwise. SetFormText runs next, enabling controls according to
 * bValidGraphicsDevice and setting the localised captions. The two field-of-view sliders write
 * into g_SystemConfigFile on every change, while the other choices reach
 * GlobalDefs.g_GraphicsConfig only when a caller invokes CollectSaveData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BinaryDomainConfiguration.TextStore;

namespace BinaryDomainConfiguration
{
    public class GraphicsConfiguration : UserControl
    {
        private IContainer components;
        private Label m_GraphicsAdapterLabel;
        private ComboBox m_ResolutionCombo;
        private Label m_ResolutionLabel;
        private Label m_AntiAliasLabel;
        private ComboBox m_AntiAliasCombo;
        private CheckBox m_VSyncEnabled;
        private ComboBox m_GraphicsAdapterCombo;
        private Label m_ShadowQualityLabel;
        private ComboBox m_ShadowQualityCombo;
        private Label m_SSAOLabel;
        private ComboBox m_SSAOCombo;
        private CheckBox m_WindowedCheck;
        private CheckBox m_MotionBlur;
        private Label m_FOVGameLabel;
        private Label m_FOVAimLabel;
        private TrackBar m_FOVGameScroll;
        private TrackBar m_FOVAimScroll;
        private Button m_Reset;

        /// <summary>
        /// True only after Load_Form found at least one adapter. While it is false, CollectSaveData
        /// writes nothing and SetFormText disables the settings controls, so no index into an empty
        /// m_GraphicsAdapterList is taken.
        /// </summary>
        bool                    bValidGraphicsDevice;
        /// <summary>
        /// Holds one entry per adapter index the native layer reports, in that order, so an adapter
        /// combo index is also an index into this list; the list is also the adapter combo's
        /// DataSource.
        /// </summary>
        List<AdapterSettings>   m_GraphicsAdapterList;


        public GraphicsConfiguration()
        {
            InitializeComponent();

            // Created here because Load_Form clears and fills it when Load fires.
            m_GraphicsAdapterList = new List<AdapterSettings>();
            bValidGraphicsDevice = false;

            m_FOVGameScroll.Maximum = 80;
            m_FOVGameScroll.Minimum = 20;

            m_FOVAimScroll.Maximum = 80;
            m_FOVAimScroll.Minimum = 20;

            // A step of one means each arrow key press moves the field of view by one degree.
            m_FOVGameScroll.SmallChange = 1;
            m_FOVAimScroll.SmallChange = 1;
            // InitializeComponent gives the sliders a Value inside this range before the handlers
            // are wired: Mono's TrackBar keeps a Value below Minimum and raises ValueChanged when it
            // moves it up as its handle is created, which would overwrite the loaded field of view.

        }// END OF CONSTRUCTOR      

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }// END OF Dispose Method

        /// <summary>
        /// BeginInit and EndInit around the sliders defer TrackBar's range checks, so Minimum,
        /// Maximum and Value can be assigned in any order. Load is hooked here, which makes
        /// Load_Form and SetFormText run when the control first loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GraphicsAdapterLabel = new Label();
            this.m_ResolutionCombo = new ComboBox();
            this.m_ResolutionLabel = new Label();
            this.m_AntiAliasLabel = new Label();
            this.m_AntiAliasCombo = new ComboBox();
            this.m_VSyncEnabled = new CheckBox();
            this.m_GraphicsAdapterCombo = new ComboBox();
            this.m_ShadowQualityLabel = new Label();
            this.m_ShadowQualityCombo = new ComboBox();
            this.m_SSAOLabel = new Label();
            this.m_SSAOCombo = new ComboBox();
            this.m_WindowedCheck = new CheckBox();
            this.m_MotionBlur = new CheckBox();
            this.m_FOVGameLabel = new Label();
            this.m_FOVAimLabel = new Label();
            this.m_FOVGameScroll = new TrackBar();
            this.m_FOVAimScroll = new TrackBar();
            this.m_Reset = new Button();
            ((ISupportInitialize)(this.m_FOVGameScroll)).BeginInit();
            ((ISupportInitialize)(this.m_FOVAimScroll)).BeginInit();
            this.SuspendLayout();
            // 
            // m_GraphicsAdapterLabel
            // 
            this.m_GraphicsAdapterLabel.BackColor = Color.Transparent;
            this.m_GraphicsAdapterLabel.Location = new Point(3, 0);
            this.m_GraphicsAdapterLabel.Name = "m_GraphicsAdapterLabel";
            this.m_GraphicsAdapterLabel.Size = new Size(396, 22);
            this.m_GraphicsAdapterLabel.TabIndex = 1;
            this.m_GraphicsAdapterLabel.Text = "Graphics Adapter";
            this.m_GraphicsAdapterLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // m_ResolutionCombo
            // 
            this.m_ResolutionCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_ResolutionCombo.FormattingEnabled = true;
            this.m_ResolutionCombo.Location = new Point(6, 72);
            this.m_ResolutionCombo.Name = "m_ResolutionCombo";
            this.m_ResolutionCombo.Size = new Size(393, 21);
            this.m_ResolutionCombo.TabIndex = 2;
            this.m_ResolutionCombo.SelectedIndexChanged += new EventHandler(this.m_ResolutionCombo_SelectedIndexChanged);
            // 
            // m_ResolutionLabel
            // 
            this.m_ResolutionLabel.BackColor = Color.Transparent;
            this.m_ResolutionLabel.Location = new Point(3, 49);
            this.m_ResolutionLabel.Name = "m_ResolutionLabel";
            this.m_ResolutionLabel.Size = new Size(396, 22);
            this.m_ResolutionLabel.TabIndex = 3;
            this.m_ResolutionLabel.Text = "Resolution";
            this.m_ResolutionLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // m_AntiAliasLabel
            // 
            this.m_AntiAliasLabel.BackColor = Color.Transparent;
            this.m_AntiAliasLabel.Location = new Point(3, 96);
            this.m_AntiAliasLabel.Name = "m_AntiAliasLabel";
            this.m_AntiAliasLabel.Size = new Size(396, 22);
            this.m_AntiAliasLabel.TabIndex = 5;
            this.m_AntiAliasLabel.Text = "Anti-Alias";
            this.m_AntiAliasLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // m_AntiAliasCombo
            // 
            this.m_AntiAliasCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_AntiAliasCombo.FormattingEnabled = true;
            this.m_AntiAliasCombo.Location = new Point(6, 119);
            this.m_AntiAliasCombo.Name = "m_AntiAliasCombo";
            this.m_AntiAliasCombo.Size = new Size(393, 21);
            this.m_AntiAliasCombo.TabIndex = 4;
            this.m_AntiAliasCombo.SelectedIndexChanged += new EventHandler(this.m_AntiAliasCombo_SelectedIndexChanged);
            // 
            // m_VSyncEnabled
            // 
            this.m_VSyncEnabled.AutoSize = true;
            this.m_VSyncEnabled.BackColor = Color.Transparent;
            this.m_VSyncEnabled.Location = new Point(3, 264);
            this.m_VSyncEnabled.Name = "m_VSyncEnabled";
            this.m_VSyncEnabled.Size = new Size(102, 17);
            this.m_VSyncEnabled.TabIndex = 6;
            this.m_VSyncEnabled.Text = "Enable VSync ?";
            this.m_VSyncEnabled.UseVisualStyleBackColor = false;
            this.m_VSyncEnabled.CheckedChanged += new EventHandler(this.m_VSyncEnabled_CheckedChanged);
            // 
            // m_GraphicsAdapterCombo
            // 
            this.m_GraphicsAdapterCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_GraphicsAdapterCombo.FormattingEnabled = true;
            this.m_GraphicsAdapterCombo.Location = new Point(6, 25);
            this.m_GraphicsAdapterCombo.Name = "m_GraphicsAdapterCombo";
            this.m_GraphicsAdapterCombo.Size = new Size(393, 21);
            this.m_GraphicsAdapterCombo.TabIndex = 7;
            // 
            // m_ShadowQualityLabel
            // 
            this.m_ShadowQualityLabel.BackColor = Color.Transparent;
            this.m_ShadowQualityLabel.Location = new Point(3, 143);
            this.m_ShadowQualityLabel.Name = "m_ShadowQualityLabel";
            this.m_ShadowQualityLabel.Size = new Size(396, 22);
            this.m_ShadowQualityLabel.TabIndex = 11;
            this.m_ShadowQualityLabel.Text = "Anti-Alias";
            this.m_ShadowQualityLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // m_ShadowQualityCombo
            // 
            this.m_ShadowQualityCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_ShadowQualityCombo.FormattingEnabled = true;
            this.m_ShadowQualityCombo.Location = new Point(6, 166);
            this.m_ShadowQualityCombo.Name = "m_ShadowQualityCombo";
            this.m_ShadowQualityCombo.Size = new Size(393, 21);
            this.m_ShadowQualityCombo.TabIndex = 10;
            // 
            // m_SSAOLabel
            // 
            this.m_SSAOLabel.BackColor = Color.Transparent;
            this.m_SSAOLabel.Location = new Point(3, 191);
            this.m_SSAOLabel.Name = "m_SSAOLabel";
            this.m_SSAOLabel.Size = new Size(396, 22);
            this.m_SSAOLabel.TabIndex = 13;
            this.m_SSAOLabel.Text = "Anti-Alias";
            this.m_SSAOLabel.TextAlign = ContentAlignment.BottomLeft;
            // 
            // m_SSAOCombo
            // 
            this.m_SSAOCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_SSAOCombo.FormattingEnabled = true;
            this.m_SSAOCombo.Location = new Point(6, 214);
            this.m_SSAOCombo.Name = "m_SSAOCombo";
            this.m_SSAOCombo.Size = new Size(393, 21);
            this.m_SSAOCombo.TabIndex = 12;
            // 
            // m_WindowedCheck
            // 
            this.m_WindowedCheck.AutoSize = true;
            this.m_WindowedCheck.BackColor = Color.Transparent;
            this.m_WindowedCheck.Location = new Point(3, 287);
            this.m_WindowedCheck.Name = "m_WindowedCheck";
            this.m_WindowedCheck.Size = new Size(102, 17);
            this.m_WindowedCheck.TabIndex = 14;
            this.m_WindowedCheck.Text = "Enable VSync ?";
            this.m_WindowedCheck.UseVisualStyleBackColor = false;
            // 
            // m_MotionBlur
            // 
            this.m_MotionBlur.AutoSize = true;
            this.m_MotionBlur.BackColor = Color.Transparent;
            this.m_MotionBlur.Location = new Point(3, 241);
            this.m_MotionBlur.Name = "m_MotionBlur";
            this.m_MotionBlur.Size = new Size(102, 17);
            this.m_MotionBlur.TabIndex = 15;
            this.m_MotionBlur.Text = "Enable VSync ?";
            this.m_MotionBlur.UseVisualStyleBackColor = false;
            // 
            // m_FOVGameLabel
            // 
            this.m_FOVGameLabel.Location = new Point(4, 311);
            this.m_FOVGameLabel.Name = "m_FOVGameLabel";
            this.m_FOVGameLabel.Size = new Size(265, 20);
            this.m_FOVGameLabel.TabIndex = 16;
            this.m_FOVGameLabel.Text = "label1";
            // 
            // m_FOVAimLabel
            // 
            this.m_FOVAimLabel.Location = new Point(5, 377);
            this.m_FOVAimLabel.Name = "m_FOVAimLabel";
            this.m_FOVAimLabel.Size = new Size(264, 20);
            this.m_FOVAimLabel.TabIndex = 17;
            this.m_FOVAimLabel.Text = "label1";
            // 
            // m_FOVGameScroll
            // 
            this.m_FOVGameScroll.Location = new Point(6, 329);
            this.m_FOVGameScroll.Maximum = 80;
            this.m_FOVGameScroll.Minimum = 20;
            this.m_FOVGameScroll.Name = "m_FOVGameScroll";
            this.m_FOVGameScroll.Size = new Size(372, 45);
            this.m_FOVGameScroll.TabIndex = 47;
            this.m_FOVGameScroll.Value = 20;
            this.m_FOVGameScroll.ValueChanged += new EventHandler(this.m_FOVGameScroll_ValueChanged);
            // 
            // m_FOVAimScroll
            // 
            this.m_FOVAimScroll.Location = new Point(8, 400);
            this.m_FOVAimScroll.Maximum = 80;
            this.m_FOVAimScroll.Minimum = 20;
            this.m_FOVAimScroll.Name = "m_FOVAimScroll";
            this.m_FOVAimScroll.Size = new Size(372, 45);
            this.m_FOVAimScroll.TabIndex = 48;
            this.m_FOVAimScroll.Value = 20;
            this.m_FOVAimScroll.ValueChanged += new EventHandler(this.m_FOVAimScroll_ValueChanged);
            // 
            // m_Reset
            // 
            this.m_Reset.Location = new Point(17, 451);
            this.m_Reset.Name = "m_Reset";
            this.m_Reset.Size = new Size(110, 39);
            this.m_Reset.TabIndex = 49;
            this.m_Reset.Text = "button1";
            this.m_Reset.UseVisualStyleBackColor = true;
            this.m_Reset.Click += new EventHandler(this.m_Reset_Click);
            // 
            // GraphicsConfiguration
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = SystemColors.Window;
            this.BackgroundImage = global::BinaryDomainConfiguration.Properties.Resources.sheet1_1;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Controls.Add(this.m_Reset);
            this.Controls.Add(this.m_FOVAimScroll);
            this.Controls.Add(this.m_FOVGameScroll);
            this.Controls.Add(this.m_FOVAimLabel);
            this.Controls.Add(this.m_FOVGameLabel);
            this.Controls.Add(this.m_MotionBlur);
            this.Controls.Add(this.m_WindowedCheck);
            this.Controls.Add(this.m_SSAOLabel);
            this.Controls.Add(this.m_SSAOCombo);
            this.Controls.Add(this.m_ShadowQualityLabel);
            this.Controls.Add(this.m_ShadowQualityCombo);
            this.Controls.Add(this.m_GraphicsAdapterCombo);
            this.Controls.Add(this.m_VSyncEnabled);
            this.Controls.Add(this.m_AntiAliasLabel);
            this.Controls.Add(this.m_AntiAliasCombo);
            this.Controls.Add(this.m_ResolutionLabel);
            this.Controls.Add(this.m_ResolutionCombo);
            this.Controls.Add(this.m_GraphicsAdapterLabel);
            this.Name = "GraphicsConfiguration";
            this.Size = new Size(846, 504);
            this.Load += new EventHandler(this.GraphicsConfiguration_Load);
            ((ISupportInitialize)(this.m_FOVGameScroll)).EndInit();
            ((ISupportInitialize)(this.m_FOVAimScroll)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }// END OF InitializeComponent Method

        /// <summary>
        /// Load_Form must run first because it sets bValidGraphicsDevice, which SetFormText reads
        /// to enable or disable the controls.
        /// </summary>
        private void GraphicsConfiguration_Load(object sender, EventArgs e)
        {
            Load_Form();
            SetFormText();
        }//END OF Load Method

        /// <summary>
        /// Rebinds the resolution combo to the newly selected adapter's array and selects its first
        /// entry, so a resolution index always refers to the current adapter's list.
        /// </summary>
        void m_GraphicsAdapterCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DataSource is cleared before Items.Clear because WinForms refuses to edit Items
            // while a combo is data-bound.
            m_ResolutionCombo.DataSource = null;
            m_ResolutionCombo.Items.Clear();
            m_ResolutionCombo.DataSource = m_GraphicsAdapterList[m_GraphicsAdapterCombo.SelectedIndex].m_Resolutions;
            m_ResolutionCombo.DisplayMember = "DisplayName";
            // Index 0 requires the adapter to report at least one resolution.
            m_ResolutionCombo.SelectedIndex = 0;

        }//END OF SelectedIndexChanged Method

        void m_VSyncEnabled_CheckedChanged(object sender, EventArgs e)
        {

        }//END OF VSyncEnabled Method

        /// <summary>
        /// With no valid adapter nothing is written and g_GraphicsConfig keeps its previous values.
        /// All adapter fields come from the entry picked by the adapter combo. The resolution is
        /// taken from that adapter's array at the resolution combo's index, and the two line up
        /// because the combo is bound to that same array.
        /// </summary>
        public void CollectSaveData()
        {
            if (bValidGraphicsDevice)
            {
                GlobalDefs.g_GraphicsConfig.m_AdapaterDescription = m_GraphicsAdapterList[m_GraphicsAdapterCombo.SelectedIndex].m_AdapterDescription;
                GlobalDefs.g_GraphicsConfig.m_AdapterID = m_GraphicsAdapterList[m_GraphicsAdapterCombo.SelectedIndex].m_AdapterID;
                GlobalDefs.g_GraphicsConfig.m_AdapterName = m_GraphicsAdapterList[m_GraphicsAdapterCombo.SelectedIndex].m_AdapterName;
                GlobalDefs.g_GraphicsConfig.m_bVSync = m_VSyncEnabled.Checked;
                GlobalDefs.g_GraphicsConfig.m_DeviceGuid = m_GraphicsAdapterList[m_GraphicsAdapterCombo.SelectedIndex].m_DeviceGUID;
                GlobalDefs.g_GraphicsConfig.m_Resolution = m_GraphicsAdapterList[m_GraphicsAdapterCombo.SelectedIndex].m_Resolutions[m_ResolutionCombo.SelectedIndex];
                // Combo indices are stored as they are, so each number means whatever Load_Form
                // added at that position. Anti-alias: 0 None, 1 MLAA, 2 FXAA. Shadow: 0 Low, 1
                // Medium, 2 High. SSAO: 0 Off, 1 Low, 2 High.
                GlobalDefs.g_GraphicsConfig.m_AntiAlias = m_AntiAliasCombo.SelectedIndex;
                GlobalDefs.g_GraphicsConfig.m_VendorId = m_GraphicsAdapterList[m_GraphicsAdapterCombo.SelectedIndex].m_VendorId;
                GlobalDefs.g_GraphicsConfig.m_DeviceId = m_GraphicsAdapterList[m_GraphicsAdapterCombo.SelectedIndex].m_DeviceId;

                // No control on this panel sets reflection, so it is always saved as 0.
                GlobalDefs.g_GraphicsConfig.m_Reflection = 0;
                GlobalDefs.g_GraphicsConfig.m_Shadow = m_ShadowQualityCombo.SelectedIndex;
                GlobalDefs.g_GraphicsConfig.m_SSAO = m_SSAOCombo.SelectedIndex;

                // Checkboxes are stored as 1 or 0, the same form Load_Form reads back, where only
                // 1 means checked.
                GlobalDefs.g_GraphicsConfig.m_Windowed = m_WindowedCheck.Checked ? 1 : 0;
                GlobalDefs.g_GraphicsConfig.m_MotionBlur = m_MotionBlur.Checked ? 1 :0;
            }
        }//END OF CollectSaveData Method

        private void m_ResolutionCombo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }//END OF m_ResolutionCombo_SelectedIndexChanged

        private void m_AntiAliasCombo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }////END OF m_AntiAliasCombo_SelectedIndexChanged Method

        public void Load_Form()
        {

            // A count of zero or below takes the else branch, which shows a single placeholder
            // entry instead of adapters.
            int     iNumberOfAdapters = DllExterns._GetNumberOfAdapters();
            if (iNumberOfAdapters > 0)
            {
                // Cleared so that a repeated Load_Form rebuilds the list instead of appending
                // duplicates.
                m_GraphicsAdapterList.Clear();
                bValidGraphicsDevice = true;

                for(int i = 0; i < iNumberOfAdapters; i++)
                {
                    AdapterSettings adapterSettings = new AdapterSettings();

                    // The native call fills the struct by reference, including the two counts used
                    // just below.
                    DllExterns._GetAdapterData(i, ref adapterSettings);

                    // pack arrays
                    Array.Resize(ref adapterSettings.m_Resolutions, adapterSettings.m_NumberOfResolutions);
                    // This line and the one above resize both arrays to the counts the native call
                    // reported, so the resolution combo and the loops below see only that many
                    // entries. For example, a count of 12 leaves 12 resolutions, and a count
                    // larger than the array pads it with default entries.
                    Array.Resize(ref adapterSettings.m_AAList, adapterSettings.m_NumberOfAA);

                    // add it    
                    m_GraphicsAdapterList.Add(adapterSettings);

                }// End of FOr Loop

                // After rebinding, the combo lists each adapter's DisplayName in list order, so
                // combo index i is m_GraphicsAdapterList[i].
                m_GraphicsAdapterCombo.DataSource = null;
                m_GraphicsAdapterCombo.Items.Clear();
                m_GraphicsAdapterCombo.DataSource = m_GraphicsAdapterList;
                m_GraphicsAdapterCombo.DisplayMember = "DisplayName";
                m_GraphicsAdapterCombo.SelectedIndex = 0;
                // Registered once the adapters are bound, not in InitializeComponent: the
                // no-adapter branch below selects a placeholder with no adapter behind it.
                m_GraphicsAdapterCombo.SelectedIndexChanged += new EventHandler(m_GraphicsAdapterCombo_SelectedIndexChanged);

                m_ResolutionCombo.DataSource = null;
                m_ResolutionCombo.Items.Clear();
                // Adapter 0 is selected at this point, so the resolution combo starts with the
                // first adapter's list.
                m_ResolutionCombo.DataSource = m_GraphicsAdapterList[m_GraphicsAdapterCombo.SelectedIndex].m_Resolutions;
                m_ResolutionCombo.DisplayMember = "DisplayName";
                m_ResolutionCombo.SelectedIndex = 0;

                m_AntiAliasCombo.DataSource = null;
                m_AntiAliasCombo.Items.Clear();
                // Saving stores these combos' indices, so inserting or reordering items would
                // shift what every stored or default number means.
                m_AntiAliasCombo.Items.Add(LocalisedText.None);
                m_AntiAliasCombo.Items.Add("MLAA");
                m_AntiAliasCombo.Items.Add("FXAA");
                m_AntiAliasCombo.SelectedIndex = 0;

                m_ShadowQualityCombo.DataSource = null;
                m_ShadowQualityCombo.Items.Clear();
                m_ShadowQualityCombo.Items.Add(LocalisedText.Low);
                m_ShadowQualityCombo.Items.Add(LocalisedText.Medium);
                m_ShadowQualityCombo.Items.Add(LocalisedText.High);
                m_ShadowQualityCombo.SelectedIndex = 0;

                m_SSAOCombo.DataSource = null;
                m_SSAOCombo.Items.Clear();
                m_SSAOCombo.Items.Add(LocalisedText.Off);
                m_SSAOCombo.Items.Add(LocalisedText.Low);
                m_SSAOCombo.Items.Add(LocalisedText.High);
                m_SSAOCombo.SelectedIndex = 0;

                // Without a loaded user config, defaults are looked up for the first adapter only,
                // and an entry must match on both device id and vendor id.
                if (GlobalDefs.g_bLoadedUserConfig == false)
                {
                    AdapterSettings CurrentAdapter = m_GraphicsAdapterList[m_GraphicsAdapterCombo.SelectedIndex];

                    // Every matching entry is applied in turn, so the last match wins. With no
                    // match the combos stay at index 0 and the checkboxes keep their current
                    // state.
                    foreach (sGraphicsDevice defaults in GlobalDefs.g_DefaultGraphicsCFGList)
                    {
                        
                            if((CurrentAdapter.m_DeviceId == defaults.m_DeviceId) && (CurrentAdapter.m_VendorId == defaults.m_VendorId))
                            {
                                for(int i = 0 ; i < CurrentAdapter.m_Resolutions.Count(); i++)
                                {

                                    // Height, width and refresh must all match exactly; if none
                                    // does, the first resolution stays selected.
                                    if((CurrentAdapter.m_Resolutions[i].m_Height == defaults.m_Height) && (CurrentAdapter.m_Resolutions[i].m_Width == defaults.m_Width) && (CurrentAdapter.m_Resolutions[i].m_Refresh == defaults.m_Refresh))
                                    {
                                        m_ResolutionCombo.SelectedIndex = i;
                                        break;
                                    }
                                }

                                // Default values are used directly as indices and must be 0, 1 or
                                // 2, because each of these combos holds three items.
                                m_SSAOCombo.SelectedIndex = defaults.m_Ssao;
                                m_ShadowQualityCombo.SelectedIndex = defaults.m_Shadow;
                                m_AntiAliasCombo.SelectedIndex = defaults.m_AA;

                                m_MotionBlur.Checked = defaults.m_Motionblur == 1;
                                m_WindowedCheck.Checked = defaults.m_Windowed == 1;
                                m_VSyncEnabled.Checked = defaults.m_Vsync == 1;
                            }

                    }

                    // These assignments raise ValueChanged, so 38 and 26 are also written into
                    // g_SystemConfigFile and the labels refresh.
                    m_FOVGameScroll.Value = 38;
                    m_FOVAimScroll.Value = 26;
                }

                else
                {
                    // A saved adapter is recognised only when its GUID, adapter id and description
                    // all match; the first match is selected and the search stops. With no match,
                    // adapter 0 and its first resolution stay selected, but the settings below are
                    // still applied.
                    for(int i = 0; i < m_GraphicsAdapterList.Count(); i ++)
                    {
                        if( (m_GraphicsAdapterList[i].m_DeviceGUID == GlobalDefs.g_SystemConfigFile.m_GraphicsDeviceGuid) && 
                            (m_GraphicsAdapterList[i].m_AdapterID == GlobalDefs.g_SystemConfigFile.m_AdapterID) && 
                            (m_GraphicsAdapterList[i].m_AdapterDescription == GlobalDefs.g_SystemConfigFile.m_GraphicsAdapaterDescription)
                            )
                        {
                            
                            // The handler registered above runs here and rebinds the resolution
                            // combo to this adapter before the loop below picks the saved
                            // resolution. When i is 0 no event fires, but adapter 0's list is
                            // already bound.
                            m_GraphicsAdapterCombo.SelectedIndex = i;

                            for(int j = 0; j < m_GraphicsAdapterList[i].m_Resolutions.Count(); j++)
                            {
                                if(m_GraphicsAdapterList[i].m_Resolutions[j].m_Height == GlobalDefs.g_SystemConfigFile.m_Height &&
                                    m_GraphicsAdapterList[i].m_Resolutions[j].m_Width == GlobalDefs.g_SystemConfigFile.m_Width &&
                                    m_GraphicsAdapterList[i].m_Resolutions[j].m_Refresh == GlobalDefs.g_SystemConfigFile.m_Refresh)
                                {
                                    m_ResolutionCombo.SelectedIndex = j;
                                    break;
                                }
                            }

                            break;
                        }
                    }

                    // Saved values are used directly as indices, so each must be 0, 1 or 2.
                    m_AntiAliasCombo.SelectedIndex = GlobalDefs.g_SystemConfigFile.m_AntiAlias;
                    m_ShadowQualityCombo.SelectedIndex = GlobalDefs.g_SystemConfigFile.m_Shadow;
                    m_SSAOCombo.SelectedIndex = GlobalDefs.g_SystemConfigFile.m_SSAO;

                    // Only the value 1 means windowed; any other number unchecks the box.
                    if (GlobalDefs.g_SystemConfigFile.m_Windowed == 1)
                    {
                        m_WindowedCheck.Checked = true;
                    }
                    else
                    {
                        m_WindowedCheck.Checked = false;
                    }

                    if(GlobalDefs.g_SystemConfigFile.m_MotionBlur == 1)
                    {
                        m_MotionBlur.Checked = true;
                    }
                    else
                    {
                        m_MotionBlur.Checked = false;
                    }

                    m_VSyncEnabled.Checked = GlobalDefs.g_SystemConfigFile.m_bVSync;
                    // Each assignment passes through the slider's ValueChanged handler, which
                    // writes the same value back. A saved value outside 20 to 80 makes TrackBar
                    // throw.
                    m_FOVGameScroll.Value = GlobalDefs.g_SystemConfigFile.m_FOVGame;
                    m_FOVAimScroll.Value = GlobalDefs.g_SystemConfigFile.m_FOVAim;
                }
            }

            else
            {
                // The remaining combos are left as they are, and SetFormText disables them because
                // this flag is false.
                bValidGraphicsDevice = false;
                m_GraphicsAdapterCombo.DataSource = null;
                m_GraphicsAdapterCombo.Items.Clear();
                m_GraphicsAdapterCombo.Items.Add(LocalisedText.NoValidAdapter);
                m_GraphicsAdapterCombo.SelectedIndex = 0;
            }

        }//END OF LoadForm Method

        /// <summary>
        /// Runs on Load and after every slider change. Besides setting captions, it reapplies the
        /// enabled state; the sliders and reset button are not in that list, so they stay enabled
        /// even without an adapter.
        /// </summary>
        public void SetFormText()
        {
            if (bValidGraphicsDevice)
            {
                this.m_GraphicsAdapterCombo.Enabled = true;
                this.m_ResolutionCombo.Enabled = true;
                this.m_AntiAliasCombo.Enabled = true;
                this.m_VSyncEnabled.Enabled = true;
                this.m_SSAOCombo.Enabled = true;
                this.m_ShadowQualityCombo.Enabled = true;
                this.m_MotionBlur.Enabled = true;
                this.m_WindowedCheck.Enabled = true;
            }
            else
            {
                this.m_GraphicsAdapterCombo.Enabled = false;
                this.m_ResolutionCombo.Enabled = false;
                this.m_AntiAliasCombo.Enabled = false;
                this.m_VSyncEnabled.Enabled = false;
                this.m_SSAOCombo.Enabled = false;
                this.m_ShadowQualityCombo.Enabled = false;
                this.m_MotionBlur.Enabled = false;
                this.m_WindowedCheck.Enabled = false;
            }
                 
            m_GraphicsAdapterLabel.Text = LocalisedText.GraphicsAdapter;
            m_ResolutionLabel.Text      = LocalisedText.Resolution;
            m_AntiAliasLabel.Text       = LocalisedText.Antialias;
            m_VSyncEnabled.Text         = LocalisedText.EnableVSync;
            m_SSAOLabel.Text            = LocalisedText.SSAO;
            m_ShadowQualityLabel.Text   = LocalisedText.ShadowQuality;
            m_WindowedCheck.Text        = LocalisedText.Windowed;
            m_MotionBlur.Text           = LocalisedText.MotionBlur;
            // The FOV captions read g_SystemConfigFile rather than the sliders. The slider
            // handlers write that field before calling here, so a value of 38 shows as the FOVGame
            // text followed by " : 38 degrees".
            m_FOVAimLabel.Text          = LocalisedText.FOVAim + " : " + GlobalDefs.g_SystemConfigFile.m_FOVAim + " degrees";
            m_FOVGameLabel.Text         = LocalisedText.FOVGame + " : " + GlobalDefs.g_SystemConfigFile.m_FOVGame + " degrees";
            m_Reset.Text                = LocalisedText.ResetFOV;

        }//END OF SetFormText Method

        public void Shutdown()
        {
            
        }//END OF Shutdown Method

        /// <summary>
        /// Every slider move, including moves made in code by Load_Form and m_Reset_Click, updates
        /// the stored field of view immediately, apart from CollectSaveData.
        /// </summary>
        private void m_FOVGameScroll_ValueChanged(object sender, EventArgs e)
        {
            GlobalDefs.g_SystemConfigFile.m_FOVGame = m_FOVGameScroll.Value;
            SetFormText();

        }//END OF m_FOVGameScroll_ValueChanged Method

        private void m_FOVAimScroll_ValueChanged(object sender, EventArgs e)
        {
            GlobalDefs.g_SystemConfigFile.m_FOVAim = m_FOVAimScroll.Value;
            SetFormText();
        }//END OF m_FOVAimScroll_ValueChanged Method

        /// <summary>
        /// Sets the same values Load_Form uses when no config was loaded, and the ValueChanged
        /// handlers store them and update the labels. A slider already at its default raises no
        /// event and needs no update.
        /// </summary>
        private void m_Reset_Click(object sender, EventArgs e)
        {
            m_FOVGameScroll.Value = 38;
            m_FOVAimScroll.Value = 26;
        }
    }//END OF Class
}//END OF NameSpace
