namespace BinaryDomainConfiguration
{
    partial class InputConfiguration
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.m_ControllerDropDown = new System.Windows.Forms.ComboBox();
            this.m_ControllerLabel = new System.Windows.Forms.Label();
            this.m_ButtonA = new System.Windows.Forms.Button();
            this.m_ButtonX = new System.Windows.Forms.Button();
            this.m_ButtonB = new System.Windows.Forms.Button();
            this.m_ButtonY = new System.Windows.Forms.Button();
            this.m_ButtonSelect = new System.Windows.Forms.Button();
            this.m_ButtonStart = new System.Windows.Forms.Button();
            this.m_ButtonRB = new System.Windows.Forms.Button();
            this.m_ButtonLB = new System.Windows.Forms.Button();
            this.m_ButtonLT = new System.Windows.Forms.Button();
            this.m_ButtonRT = new System.Windows.Forms.Button();
            this.m_ButtonDDown = new System.Windows.Forms.Button();
            this.m_ButtonDUp = new System.Windows.Forms.Button();
            this.m_ButtonDRight = new System.Windows.Forms.Button();
            this.m_ButtonDLeft = new System.Windows.Forms.Button();
            this.m_ButtonDown = new System.Windows.Forms.Button();
            this.m_ButtonUp = new System.Windows.Forms.Button();
            this.m_ButtonLeft = new System.Windows.Forms.Button();
            this.m_ButtonRUp = new System.Windows.Forms.Button();
            this.m_ButtonRight = new System.Windows.Forms.Button();
            this.m_ButtonRDown = new System.Windows.Forms.Button();
            this.m_ButtonRRight = new System.Windows.Forms.Button();
            this.m_ButtonRLeft = new System.Windows.Forms.Button();
            this.m_LabelA = new System.Windows.Forms.Label();
            this.m_LabelX = new System.Windows.Forms.Label();
            this.m_LabelY = new System.Windows.Forms.Label();
            this.m_LabelB = new System.Windows.Forms.Label();
            this.m_LabelStart = new System.Windows.Forms.Label();
            this.m_LabelSelect = new System.Windows.Forms.Label();
            this.m_LabelLB = new System.Windows.Forms.Label();
            this.m_LabelRB = new System.Windows.Forms.Label();
            this.m_LabelRT = new System.Windows.Forms.Label();
            this.m_LabelLT = new System.Windows.Forms.Label();
            this.m_LabelRLeft = new System.Windows.Forms.Label();
            this.m_LabelDUp = new System.Windows.Forms.Label();
            this.m_LabelDDown = new System.Windows.Forms.Label();
            this.m_LabelDLeft = new System.Windows.Forms.Label();
            this.m_LabelDRight = new System.Windows.Forms.Label();
            this.m_LabelUp = new System.Windows.Forms.Label();
            this.m_LabelDown = new System.Windows.Forms.Label();
            this.m_LabelLeft = new System.Windows.Forms.Label();
            this.m_LabelRight = new System.Windows.Forms.Label();
            this.m_LabelRUp = new System.Windows.Forms.Label();
            this.m_LabelRDown = new System.Windows.Forms.Label();
            this.m_LabelRRight = new System.Windows.Forms.Label();
            this.m_MouseSensitivityScroll = new System.Windows.Forms.TrackBar();
            this.m_MouseSensitivityLabel = new System.Windows.Forms.Label();
            this.m_ButtonReset = new System.Windows.Forms.Button();
            this.m_KeyCapsCombo = new System.Windows.Forms.ComboBox();
            this.m_KeyCapsLabel = new System.Windows.Forms.Label();
            this.m_InvertCombo = new System.Windows.Forms.ComboBox();
            this.m_InvertLabel = new System.Windows.Forms.Label();
            this.m_ControlLayoutLabel = new System.Windows.Forms.Label();
            this.m_ControlLayoutCombo = new System.Windows.Forms.ComboBox();
            this.m_VibrationCheck = new System.Windows.Forms.CheckBox();
            this.m_PictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_MouseSensitivityScroll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ControllerDropDown
            // 
            this.m_ControllerDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ControllerDropDown.FormattingEnabled = true;
            this.m_ControllerDropDown.Location = new System.Drawing.Point(3, 26);
            this.m_ControllerDropDown.Name = "m_ControllerDropDown";
            this.m_ControllerDropDown.Size = new System.Drawing.Size(796, 21);
            this.m_ControllerDropDown.TabIndex = 0;
            this.m_ControllerDropDown.SelectedIndexChanged += new System.EventHandler(this.m_ControllerDropDown_SelectedIndexChanged);
            // 
            // m_ControllerLabel
            // 
            this.m_ControllerLabel.Location = new System.Drawing.Point(3, 0);
            this.m_ControllerLabel.Name = "m_ControllerLabel";
            this.m_ControllerLabel.Size = new System.Drawing.Size(520, 23);
            this.m_ControllerLabel.TabIndex = 1;
            this.m_ControllerLabel.Text = "label1";
            this.m_ControllerLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // m_ButtonA
            // 
            this.m_ButtonA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.m_ButtonA.Location = new System.Drawing.Point(26, 53);
            this.m_ButtonA.Name = "m_ButtonA";
            this.m_ButtonA.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonA.TabIndex = 2;
            this.m_ButtonA.Text = "button1";
            this.m_ButtonA.UseVisualStyleBackColor = true;
            // 
            // m_ButtonX
            // 
            this.m_ButtonX.Location = new System.Drawing.Point(26, 99);
            this.m_ButtonX.Name = "m_ButtonX";
            this.m_ButtonX.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonX.TabIndex = 3;
            this.m_ButtonX.Text = "button1";
            this.m_ButtonX.UseVisualStyleBackColor = true;
            // 
            // m_ButtonB
            // 
            this.m_ButtonB.Location = new System.Drawing.Point(26, 191);
            this.m_ButtonB.Name = "m_ButtonB";
            this.m_ButtonB.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonB.TabIndex = 5;
            this.m_ButtonB.Text = "button2";
            this.m_ButtonB.UseVisualStyleBackColor = true;
            // 
            // m_ButtonY
            // 
            this.m_ButtonY.Location = new System.Drawing.Point(26, 145);
            this.m_ButtonY.Name = "m_ButtonY";
            this.m_ButtonY.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonY.TabIndex = 4;
            this.m_ButtonY.Text = "button1";
            this.m_ButtonY.UseVisualStyleBackColor = true;
            // 
            // m_ButtonSelect
            // 
            this.m_ButtonSelect.Location = new System.Drawing.Point(26, 283);
            this.m_ButtonSelect.Name = "m_ButtonSelect";
            this.m_ButtonSelect.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonSelect.TabIndex = 7;
            this.m_ButtonSelect.Text = "button4";
            this.m_ButtonSelect.UseVisualStyleBackColor = true;
            // 
            // m_ButtonStart
            // 
            this.m_ButtonStart.Location = new System.Drawing.Point(26, 237);
            this.m_ButtonStart.Name = "m_ButtonStart";
            this.m_ButtonStart.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonStart.TabIndex = 6;
            this.m_ButtonStart.Text = "button1";
            this.m_ButtonStart.UseVisualStyleBackColor = true;
            // 
            // m_ButtonRB
            // 
            this.m_ButtonRB.Location = new System.Drawing.Point(26, 375);
            this.m_ButtonRB.Name = "m_ButtonRB";
            this.m_ButtonRB.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonRB.TabIndex = 9;
            this.m_ButtonRB.Text = "button6";
            this.m_ButtonRB.UseVisualStyleBackColor = true;
            // 
            // m_ButtonLB
            // 
            this.m_ButtonLB.Location = new System.Drawing.Point(26, 329);
            this.m_ButtonLB.Name = "m_ButtonLB";
            this.m_ButtonLB.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonLB.TabIndex = 8;
            this.m_ButtonLB.Text = "button1";
            this.m_ButtonLB.UseVisualStyleBackColor = true;
            // 
            // m_ButtonLT
            // 
            this.m_ButtonLT.Location = new System.Drawing.Point(26, 467);
            this.m_ButtonLT.Name = "m_ButtonLT";
            this.m_ButtonLT.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonLT.TabIndex = 11;
            this.m_ButtonLT.Text = "button8";
            this.m_ButtonLT.UseVisualStyleBackColor = true;
            // 
            // m_ButtonRT
            // 
            this.m_ButtonRT.Location = new System.Drawing.Point(26, 421);
            this.m_ButtonRT.Name = "m_ButtonRT";
            this.m_ButtonRT.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonRT.TabIndex = 10;
            this.m_ButtonRT.Text = "button1";
            this.m_ButtonRT.UseVisualStyleBackColor = true;
            // 
            // m_ButtonDDown
            // 
            this.m_ButtonDDown.Location = new System.Drawing.Point(404, 99);
            this.m_ButtonDDown.Name = "m_ButtonDDown";
            this.m_ButtonDDown.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonDDown.TabIndex = 13;
            this.m_ButtonDDown.Text = "button10";
            this.m_ButtonDDown.UseVisualStyleBackColor = true;
            // 
            // m_ButtonDUp
            // 
            this.m_ButtonDUp.Location = new System.Drawing.Point(404, 53);
            this.m_ButtonDUp.Name = "m_ButtonDUp";
            this.m_ButtonDUp.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonDUp.TabIndex = 12;
            this.m_ButtonDUp.Text = "button1";
            this.m_ButtonDUp.UseVisualStyleBackColor = true;
            // 
            // m_ButtonDRight
            // 
            this.m_ButtonDRight.Location = new System.Drawing.Point(404, 191);
            this.m_ButtonDRight.Name = "m_ButtonDRight";
            this.m_ButtonDRight.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonDRight.TabIndex = 15;
            this.m_ButtonDRight.Text = "button12";
            this.m_ButtonDRight.UseVisualStyleBackColor = true;
            // 
            // m_ButtonDLeft
            // 
            this.m_ButtonDLeft.Location = new System.Drawing.Point(404, 145);
            this.m_ButtonDLeft.Name = "m_ButtonDLeft";
            this.m_ButtonDLeft.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonDLeft.TabIndex = 14;
            this.m_ButtonDLeft.Text = "button1";
            this.m_ButtonDLeft.UseVisualStyleBackColor = true;
            // 
            // m_ButtonDown
            // 
            this.m_ButtonDown.Location = new System.Drawing.Point(404, 283);
            this.m_ButtonDown.Name = "m_ButtonDown";
            this.m_ButtonDown.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonDown.TabIndex = 17;
            this.m_ButtonDown.Text = "button14";
            this.m_ButtonDown.UseVisualStyleBackColor = true;
            // 
            // m_ButtonUp
            // 
            this.m_ButtonUp.Location = new System.Drawing.Point(404, 237);
            this.m_ButtonUp.Name = "m_ButtonUp";
            this.m_ButtonUp.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonUp.TabIndex = 16;
            this.m_ButtonUp.Text = "button1";
            this.m_ButtonUp.UseVisualStyleBackColor = true;
            // 
            // m_ButtonLeft
            // 
            this.m_ButtonLeft.Location = new System.Drawing.Point(404, 329);
            this.m_ButtonLeft.Name = "m_ButtonLeft";
            this.m_ButtonLeft.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonLeft.TabIndex = 19;
            this.m_ButtonLeft.Text = "button1";
            this.m_ButtonLeft.UseVisualStyleBackColor = true;
            // 
            // m_ButtonRUp
            // 
            this.m_ButtonRUp.Location = new System.Drawing.Point(404, 421);
            this.m_ButtonRUp.Name = "m_ButtonRUp";
            this.m_ButtonRUp.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonRUp.TabIndex = 18;
            this.m_ButtonRUp.Text = "button6";
            this.m_ButtonRUp.UseVisualStyleBackColor = true;
            // 
            // m_ButtonRight
            // 
            this.m_ButtonRight.Location = new System.Drawing.Point(404, 375);
            this.m_ButtonRight.Name = "m_ButtonRight";
            this.m_ButtonRight.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonRight.TabIndex = 21;
            this.m_ButtonRight.Text = "button3";
            this.m_ButtonRight.UseVisualStyleBackColor = true;
            // 
            // m_ButtonRDown
            // 
            this.m_ButtonRDown.Location = new System.Drawing.Point(404, 467);
            this.m_ButtonRDown.Name = "m_ButtonRDown";
            this.m_ButtonRDown.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonRDown.TabIndex = 20;
            this.m_ButtonRDown.Text = "button6";
            this.m_ButtonRDown.UseVisualStyleBackColor = true;
            // 
            // m_ButtonRRight
            // 
            this.m_ButtonRRight.Location = new System.Drawing.Point(404, 559);
            this.m_ButtonRRight.Name = "m_ButtonRRight";
            this.m_ButtonRRight.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonRRight.TabIndex = 23;
            this.m_ButtonRRight.Text = "button6";
            this.m_ButtonRRight.UseVisualStyleBackColor = true;
            // 
            // m_ButtonRLeft
            // 
            this.m_ButtonRLeft.Location = new System.Drawing.Point(404, 513);
            this.m_ButtonRLeft.Name = "m_ButtonRLeft";
            this.m_ButtonRLeft.Size = new System.Drawing.Size(100, 40);
            this.m_ButtonRLeft.TabIndex = 22;
            this.m_ButtonRLeft.Text = "button8";
            this.m_ButtonRLeft.UseVisualStyleBackColor = true;
            // 
            // m_LabelA
            // 
            this.m_LabelA.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelA.Location = new System.Drawing.Point(132, 65);
            this.m_LabelA.Name = "m_LabelA";
            this.m_LabelA.Size = new System.Drawing.Size(240, 16);
            this.m_LabelA.TabIndex = 24;
            this.m_LabelA.Text = "label1";
            this.m_LabelA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelX
            // 
            this.m_LabelX.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelX.Location = new System.Drawing.Point(132, 111);
            this.m_LabelX.Name = "m_LabelX";
            this.m_LabelX.Size = new System.Drawing.Size(240, 16);
            this.m_LabelX.TabIndex = 25;
            this.m_LabelX.Text = "label2";
            this.m_LabelX.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelY
            // 
            this.m_LabelY.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelY.Location = new System.Drawing.Point(132, 155);
            this.m_LabelY.Name = "m_LabelY";
            this.m_LabelY.Size = new System.Drawing.Size(240, 16);
            this.m_LabelY.TabIndex = 26;
            this.m_LabelY.Text = "label3";
            this.m_LabelY.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelB
            // 
            this.m_LabelB.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelB.Location = new System.Drawing.Point(132, 201);
            this.m_LabelB.Name = "m_LabelB";
            this.m_LabelB.Size = new System.Drawing.Size(240, 16);
            this.m_LabelB.TabIndex = 27;
            this.m_LabelB.Text = "label4";
            this.m_LabelB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelStart
            // 
            this.m_LabelStart.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelStart.Location = new System.Drawing.Point(132, 247);
            this.m_LabelStart.Name = "m_LabelStart";
            this.m_LabelStart.Size = new System.Drawing.Size(240, 16);
            this.m_LabelStart.TabIndex = 28;
            this.m_LabelStart.Text = "label5";
            this.m_LabelStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelSelect
            // 
            this.m_LabelSelect.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSelect.Location = new System.Drawing.Point(132, 293);
            this.m_LabelSelect.Name = "m_LabelSelect";
            this.m_LabelSelect.Size = new System.Drawing.Size(240, 16);
            this.m_LabelSelect.TabIndex = 29;
            this.m_LabelSelect.Text = "label6";
            this.m_LabelSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelLB
            // 
            this.m_LabelLB.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLB.Location = new System.Drawing.Point(132, 339);
            this.m_LabelLB.Name = "m_LabelLB";
            this.m_LabelLB.Size = new System.Drawing.Size(240, 16);
            this.m_LabelLB.TabIndex = 30;
            this.m_LabelLB.Text = "label7";
            this.m_LabelLB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelRB
            // 
            this.m_LabelRB.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRB.Location = new System.Drawing.Point(132, 385);
            this.m_LabelRB.Name = "m_LabelRB";
            this.m_LabelRB.Size = new System.Drawing.Size(240, 16);
            this.m_LabelRB.TabIndex = 31;
            this.m_LabelRB.Text = "label8";
            this.m_LabelRB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelRT
            // 
            this.m_LabelRT.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRT.Location = new System.Drawing.Point(132, 431);
            this.m_LabelRT.Name = "m_LabelRT";
            this.m_LabelRT.Size = new System.Drawing.Size(240, 16);
            this.m_LabelRT.TabIndex = 32;
            this.m_LabelRT.Text = "label9";
            this.m_LabelRT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelLT
            // 
            this.m_LabelLT.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLT.Location = new System.Drawing.Point(132, 479);
            this.m_LabelLT.Name = "m_LabelLT";
            this.m_LabelLT.Size = new System.Drawing.Size(240, 16);
            this.m_LabelLT.TabIndex = 33;
            this.m_LabelLT.Text = "label10";
            this.m_LabelLT.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelRLeft
            // 
            this.m_LabelRLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRLeft.Location = new System.Drawing.Point(510, 525);
            this.m_LabelRLeft.Name = "m_LabelRLeft";
            this.m_LabelRLeft.Size = new System.Drawing.Size(240, 16);
            this.m_LabelRLeft.TabIndex = 34;
            this.m_LabelRLeft.Text = "label11";
            this.m_LabelRLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelDUp
            // 
            this.m_LabelDUp.Location = new System.Drawing.Point(510, 65);
            this.m_LabelDUp.Name = "m_LabelDUp";
            this.m_LabelDUp.Size = new System.Drawing.Size(240, 16);
            this.m_LabelDUp.TabIndex = 35;
            this.m_LabelDUp.Text = "label12";
            this.m_LabelDUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelDDown
            // 
            this.m_LabelDDown.Location = new System.Drawing.Point(510, 111);
            this.m_LabelDDown.Name = "m_LabelDDown";
            this.m_LabelDDown.Size = new System.Drawing.Size(240, 16);
            this.m_LabelDDown.TabIndex = 36;
            this.m_LabelDDown.Text = "label13";
            this.m_LabelDDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelDLeft
            // 
            this.m_LabelDLeft.Location = new System.Drawing.Point(510, 155);
            this.m_LabelDLeft.Name = "m_LabelDLeft";
            this.m_LabelDLeft.Size = new System.Drawing.Size(240, 16);
            this.m_LabelDLeft.TabIndex = 37;
            this.m_LabelDLeft.Text = "label14";
            this.m_LabelDLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelDRight
            // 
            this.m_LabelDRight.Location = new System.Drawing.Point(510, 201);
            this.m_LabelDRight.Name = "m_LabelDRight";
            this.m_LabelDRight.Size = new System.Drawing.Size(240, 16);
            this.m_LabelDRight.TabIndex = 38;
            this.m_LabelDRight.Text = "label15";
            this.m_LabelDRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_LabelDRight.Click += new System.EventHandler(this.m_LabelDRight_Click);
            // 
            // m_LabelUp
            // 
            this.m_LabelUp.Location = new System.Drawing.Point(510, 247);
            this.m_LabelUp.Name = "m_LabelUp";
            this.m_LabelUp.Size = new System.Drawing.Size(240, 16);
            this.m_LabelUp.TabIndex = 39;
            this.m_LabelUp.Text = "label16";
            this.m_LabelUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelDown
            // 
            this.m_LabelDown.Location = new System.Drawing.Point(510, 293);
            this.m_LabelDown.Name = "m_LabelDown";
            this.m_LabelDown.Size = new System.Drawing.Size(240, 16);
            this.m_LabelDown.TabIndex = 40;
            this.m_LabelDown.Text = "label17";
            this.m_LabelDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_LabelDown.Click += new System.EventHandler(this.m_LabelDown_Click);
            // 
            // m_LabelLeft
            // 
            this.m_LabelLeft.Location = new System.Drawing.Point(510, 339);
            this.m_LabelLeft.Name = "m_LabelLeft";
            this.m_LabelLeft.Size = new System.Drawing.Size(240, 16);
            this.m_LabelLeft.TabIndex = 41;
            this.m_LabelLeft.Text = "label18";
            this.m_LabelLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelRight
            // 
            this.m_LabelRight.Location = new System.Drawing.Point(510, 385);
            this.m_LabelRight.Name = "m_LabelRight";
            this.m_LabelRight.Size = new System.Drawing.Size(240, 16);
            this.m_LabelRight.TabIndex = 42;
            this.m_LabelRight.Text = "label19";
            this.m_LabelRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelRUp
            // 
            this.m_LabelRUp.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRUp.Location = new System.Drawing.Point(510, 431);
            this.m_LabelRUp.Name = "m_LabelRUp";
            this.m_LabelRUp.Size = new System.Drawing.Size(240, 16);
            this.m_LabelRUp.TabIndex = 43;
            this.m_LabelRUp.Text = "label20";
            this.m_LabelRUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelRDown
            // 
            this.m_LabelRDown.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRDown.Location = new System.Drawing.Point(510, 479);
            this.m_LabelRDown.Name = "m_LabelRDown";
            this.m_LabelRDown.Size = new System.Drawing.Size(240, 16);
            this.m_LabelRDown.TabIndex = 44;
            this.m_LabelRDown.Text = "label21";
            this.m_LabelRDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelRRight
            // 
            this.m_LabelRRight.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelRRight.Location = new System.Drawing.Point(510, 571);
            this.m_LabelRRight.Name = "m_LabelRRight";
            this.m_LabelRRight.Size = new System.Drawing.Size(240, 16);
            this.m_LabelRRight.TabIndex = 45;
            this.m_LabelRRight.Text = "label22";
            this.m_LabelRRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_MouseSensitivityScroll
            // 
            this.m_MouseSensitivityScroll.Location = new System.Drawing.Point(27, 550);
            this.m_MouseSensitivityScroll.Minimum = 1;
            this.m_MouseSensitivityScroll.Name = "m_MouseSensitivityScroll";
            this.m_MouseSensitivityScroll.Size = new System.Drawing.Size(372, 45);
            this.m_MouseSensitivityScroll.TabIndex = 46;
            this.m_MouseSensitivityScroll.Value = 1;
            this.m_MouseSensitivityScroll.ValueChanged += new System.EventHandler(this.m_MouseSensitivity_Scroll);
            this.m_MouseSensitivityScroll.Scroll += new System.EventHandler(this.m_MouseSensitivity_Scroll);
            // 
            // m_MouseSensitivityLabel
            // 
            this.m_MouseSensitivityLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_MouseSensitivityLabel.Location = new System.Drawing.Point(27, 524);
            this.m_MouseSensitivityLabel.Name = "m_MouseSensitivityLabel";
            this.m_MouseSensitivityLabel.Size = new System.Drawing.Size(372, 23);
            this.m_MouseSensitivityLabel.TabIndex = 47;
            this.m_MouseSensitivityLabel.Text = "label1";
            this.m_MouseSensitivityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ButtonReset
            // 
            this.m_ButtonReset.Location = new System.Drawing.Point(30, 601);
            this.m_ButtonReset.Name = "m_ButtonReset";
            this.m_ButtonReset.Size = new System.Drawing.Size(123, 54);
            this.m_ButtonReset.TabIndex = 52;
            this.m_ButtonReset.Text = "button1";
            this.m_ButtonReset.UseVisualStyleBackColor = true;
            this.m_ButtonReset.Click += new System.EventHandler(this.m_ButtonReset_Click);
            // 
            // m_KeyCapsCombo
            // 
            this.m_KeyCapsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_KeyCapsCombo.FormattingEnabled = true;
            this.m_KeyCapsCombo.Location = new System.Drawing.Point(405, 602);
            this.m_KeyCapsCombo.Name = "m_KeyCapsCombo";
            this.m_KeyCapsCombo.Size = new System.Drawing.Size(226, 21);
            this.m_KeyCapsCombo.TabIndex = 54;
            this.m_KeyCapsCombo.SelectedIndexChanged += new System.EventHandler(this.m_KeyCapsCombo_SelectedIndexChanged);
            // 
            // m_KeyCapsLabel
            // 
            this.m_KeyCapsLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_KeyCapsLabel.Location = new System.Drawing.Point(637, 602);
            this.m_KeyCapsLabel.Name = "m_KeyCapsLabel";
            this.m_KeyCapsLabel.Size = new System.Drawing.Size(239, 18);
            this.m_KeyCapsLabel.TabIndex = 55;
            this.m_KeyCapsLabel.Text = "label1";
            this.m_KeyCapsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_InvertCombo
            // 
            this.m_InvertCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_InvertCombo.FormattingEnabled = true;
            this.m_InvertCombo.Location = new System.Drawing.Point(405, 629);
            this.m_InvertCombo.Name = "m_InvertCombo";
            this.m_InvertCombo.Size = new System.Drawing.Size(226, 21);
            this.m_InvertCombo.TabIndex = 56;
            this.m_InvertCombo.SelectedIndexChanged += new System.EventHandler(this.m_InvertCombo_SelectedIndexChanged);
            // 
            // m_InvertLabel
            // 
            this.m_InvertLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_InvertLabel.Location = new System.Drawing.Point(634, 629);
            this.m_InvertLabel.Name = "m_InvertLabel";
            this.m_InvertLabel.Size = new System.Drawing.Size(239, 18);
            this.m_InvertLabel.TabIndex = 57;
            this.m_InvertLabel.Text = "label1";
            this.m_InvertLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ControlLayoutLabel
            // 
            this.m_ControlLayoutLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_ControlLayoutLabel.Location = new System.Drawing.Point(634, 656);
            this.m_ControlLayoutLabel.Name = "m_ControlLayoutLabel";
            this.m_ControlLayoutLabel.Size = new System.Drawing.Size(239, 18);
            this.m_ControlLayoutLabel.TabIndex = 59;
            this.m_ControlLayoutLabel.Text = "label1";
            this.m_ControlLayoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_ControlLayoutCombo
            // 
            this.m_ControlLayoutCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ControlLayoutCombo.FormattingEnabled = true;
            this.m_ControlLayoutCombo.Location = new System.Drawing.Point(405, 656);
            this.m_ControlLayoutCombo.Name = "m_ControlLayoutCombo";
            this.m_ControlLayoutCombo.Size = new System.Drawing.Size(226, 21);
            this.m_ControlLayoutCombo.TabIndex = 58;
            this.m_ControlLayoutCombo.SelectedIndexChanged += new System.EventHandler(this.m_ControlLayoutCombo_SelectedIndexChanged);
            // 
            // m_VibrationCheck
            // 
            this.m_VibrationCheck.AutoSize = true;
            this.m_VibrationCheck.Location = new System.Drawing.Point(30, 656);
            this.m_VibrationCheck.Name = "m_VibrationCheck";
            this.m_VibrationCheck.Size = new System.Drawing.Size(15, 14);
            this.m_VibrationCheck.TabIndex = 60;
            this.m_VibrationCheck.UseVisualStyleBackColor = true;
            this.m_VibrationCheck.CheckedChanged += new System.EventHandler(this.m_VibrationCheck_CheckedChanged);
            // 
            // m_PictureBox
            // 
            this.m_PictureBox.Location = new System.Drawing.Point(6, 54);
            this.m_PictureBox.Name = "m_PictureBox";
            this.m_PictureBox.Size = new System.Drawing.Size(793, 374);
            this.m_PictureBox.TabIndex = 53;
            this.m_PictureBox.TabStop = false;
            // 
            // InputConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.m_VibrationCheck);
            this.Controls.Add(this.m_ControlLayoutLabel);
            this.Controls.Add(this.m_ControlLayoutCombo);
            this.Controls.Add(this.m_InvertLabel);
            this.Controls.Add(this.m_InvertCombo);
            this.Controls.Add(this.m_KeyCapsLabel);
            this.Controls.Add(this.m_KeyCapsCombo);
            this.Controls.Add(this.m_ButtonReset);
            this.Controls.Add(this.m_MouseSensitivityLabel);
            this.Controls.Add(this.m_MouseSensitivityScroll);
            this.Controls.Add(this.m_LabelRRight);
            this.Controls.Add(this.m_LabelRDown);
            this.Controls.Add(this.m_LabelRUp);
            this.Controls.Add(this.m_LabelRight);
            this.Controls.Add(this.m_LabelLeft);
            this.Controls.Add(this.m_LabelDown);
            this.Controls.Add(this.m_LabelUp);
            this.Controls.Add(this.m_LabelDRight);
            this.Controls.Add(this.m_LabelDLeft);
            this.Controls.Add(this.m_LabelDDown);
            this.Controls.Add(this.m_LabelDUp);
            this.Controls.Add(this.m_LabelRLeft);
            this.Controls.Add(this.m_LabelLT);
            this.Controls.Add(this.m_LabelRT);
            this.Controls.Add(this.m_LabelRB);
            this.Controls.Add(this.m_LabelLB);
            this.Controls.Add(this.m_LabelSelect);
            this.Controls.Add(this.m_LabelStart);
            this.Controls.Add(this.m_LabelB);
            this.Controls.Add(this.m_LabelY);
            this.Controls.Add(this.m_LabelX);
            this.Controls.Add(this.m_LabelA);
            this.Controls.Add(this.m_ButtonRRight);
            this.Controls.Add(this.m_ButtonRLeft);
            this.Controls.Add(this.m_ButtonRight);
            this.Controls.Add(this.m_ButtonRDown);
            this.Controls.Add(this.m_ButtonLeft);
            this.Controls.Add(this.m_ButtonRUp);
            this.Controls.Add(this.m_ButtonDown);
            this.Controls.Add(this.m_ButtonUp);
            this.Controls.Add(this.m_ButtonDRight);
            this.Controls.Add(this.m_ButtonDLeft);
            this.Controls.Add(this.m_ButtonDDown);
            this.Controls.Add(this.m_ButtonDUp);
            this.Controls.Add(this.m_ButtonLT);
            this.Controls.Add(this.m_ButtonRT);
            this.Controls.Add(this.m_ButtonRB);
            this.Controls.Add(this.m_ButtonLB);
            this.Controls.Add(this.m_ButtonSelect);
            this.Controls.Add(this.m_ButtonStart);
            this.Controls.Add(this.m_ButtonB);
            this.Controls.Add(this.m_ButtonY);
            this.Controls.Add(this.m_ButtonX);
            this.Controls.Add(this.m_ButtonA);
            this.Controls.Add(this.m_ControllerLabel);
            this.Controls.Add(this.m_ControllerDropDown);
            this.Controls.Add(this.m_PictureBox);
            this.Name = "InputConfiguration";
            this.Size = new System.Drawing.Size(684, 586);
            this.Load += new System.EventHandler(this.InputConfiguration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_MouseSensitivityScroll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox m_ControllerDropDown;
        private System.Windows.Forms.Label m_ControllerLabel;
        private System.Windows.Forms.Button m_ButtonA;
        private System.Windows.Forms.Button m_ButtonX;
        private System.Windows.Forms.Button m_ButtonB;
        private System.Windows.Forms.Button m_ButtonY;
        private System.Windows.Forms.Button m_ButtonSelect;
        private System.Windows.Forms.Button m_ButtonStart;
        private System.Windows.Forms.Button m_ButtonRB;
        private System.Windows.Forms.Button m_ButtonLB;
        private System.Windows.Forms.Button m_ButtonLT;
        private System.Windows.Forms.Button m_ButtonRT;
        private System.Windows.Forms.Button m_ButtonDDown;
        private System.Windows.Forms.Button m_ButtonDUp;
        private System.Windows.Forms.Button m_ButtonDRight;
        private System.Windows.Forms.Button m_ButtonDLeft;
        private System.Windows.Forms.Button m_ButtonDown;
        private System.Windows.Forms.Button m_ButtonUp;
        private System.Windows.Forms.Button m_ButtonLeft;
        private System.Windows.Forms.Button m_ButtonRUp;
        private System.Windows.Forms.Button m_ButtonRight;
        private System.Windows.Forms.Button m_ButtonRDown;
        private System.Windows.Forms.Button m_ButtonRRight;
        private System.Windows.Forms.Button m_ButtonRLeft;
        private System.Windows.Forms.Label m_LabelA;
        private System.Windows.Forms.Label m_LabelX;
        private System.Windows.Forms.Label m_LabelY;
        private System.Windows.Forms.Label m_LabelB;
        private System.Windows.Forms.Label m_LabelStart;
        private System.Windows.Forms.Label m_LabelSelect;
        private System.Windows.Forms.Label m_LabelLB;
        private System.Windows.Forms.Label m_LabelRB;
        private System.Windows.Forms.Label m_LabelRT;
        private System.Windows.Forms.Label m_LabelLT;
        private System.Windows.Forms.Label m_LabelRLeft;
        private System.Windows.Forms.Label m_LabelDUp;
        private System.Windows.Forms.Label m_LabelDDown;
        private System.Windows.Forms.Label m_LabelDLeft;
        private System.Windows.Forms.Label m_LabelDRight;
        private System.Windows.Forms.Label m_LabelUp;
        private System.Windows.Forms.Label m_LabelDown;
        private System.Windows.Forms.Label m_LabelLeft;
        private System.Windows.Forms.Label m_LabelRight;
        private System.Windows.Forms.Label m_LabelRUp;
        private System.Windows.Forms.Label m_LabelRDown;
        private System.Windows.Forms.Label m_LabelRRight;
        private System.Windows.Forms.TrackBar m_MouseSensitivityScroll;
        private System.Windows.Forms.Label m_MouseSensitivityLabel;
        private System.Windows.Forms.Button m_ButtonReset;
        private System.Windows.Forms.ComboBox m_KeyCapsCombo;
        private System.Windows.Forms.Label m_KeyCapsLabel;
        private System.Windows.Forms.ComboBox m_InvertCombo;
        private System.Windows.Forms.Label m_InvertLabel;
        private System.Windows.Forms.Label m_ControlLayoutLabel;
        private System.Windows.Forms.ComboBox m_ControlLayoutCombo;
        private System.Windows.Forms.CheckBox m_VibrationCheck;
        private System.Windows.Forms.PictureBox m_PictureBox;
    }
}
