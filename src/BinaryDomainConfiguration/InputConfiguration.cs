/*
 * Lets the user bind game actions to keyboard keys, mouse buttons or generic gamepad inputs, and
 * set sensitivity, button-icon style, axis inversion, control layout and vibration; all of these
 * are stored in GlobalDefs. Load pairs each on-screen binding button with an InputDataKey in
 * m_ButtonList. Reset_Form then lists the input devices in the dropdown and copies the saved
 * bindings onto the buttons. While the mouse is over a binding button, a 20 ms timer polls the
 * selected device, writes the pressed input into that button's entry and clears the same input
 * from the others. CollectSaveData copies the on-screen state back into GlobalDefs after every
 * tick that has a hovered button, after each slider change and after each reset. ResetPadListData
 * schedules a full rebuild 1.5 seconds later.
 */
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX.DirectInput;
using System;
using System.Collections.Generic;
using System.Linq;
using BinaryDomainConfiguration.TextStore;

namespace BinaryDomainConfiguration
{
    public partial class InputConfiguration : UserControl
    {
         //Timers
        public static Timer InputUpdateTimer = new Timer();
        /// <summary>
        /// Both timers are static, so every instance of this control shares them and adds its own
        /// Tick handlers in Load. They are System.Windows.Forms timers, since the using list brings
        /// in no other Timer, so their Tick handlers run on the UI thread and cannot run at the
        /// same moment as the control's other UI event handlers. ResetTimer is only configured in
        /// Load and is started by ResetPadListData.
        /// </summary>
        public static Timer ResetTimer = new Timer();

        /// <summary>
        /// Slider range used while a gamepad (Xbox or legacy) is selected: values 1 to 8 in steps
        /// of 1. A saved pad sensitivity outside this range is replaced with 4 when the pad is
        /// selected, because TrackBar.Value throws ArgumentOutOfRangeException for any value
        /// outside Minimum..Maximum.
        /// </summary>
        const int pad_scroll_min = 1;
        const int pad_scroll_max = 8;
        const int pad_scroll_small_change = 1;

        /// <summary>
        /// Slider range used for the keyboard and mouse: 1 to 1000, with the arrow keys moving it
        /// by 5. The keyboard default of 500, written by Reset_Form and ResetToDefault, lies inside
        /// it. A saved m_MouseSensitivity outside it would make the Value assignment in the
        /// keyboard branch of the dropdown handler throw.
        /// </summary>
        const int mouse_scroll_min = 1;
        const int mouse_scroll_max = 1000;
        const int scroll_small_change = 5;

        /// <summary>
        /// The binding button currently under the mouse pointer. The MouseMove and MouseHover
        /// handlers set it and MouseLeave clears it. InputUpdateTimer_Tick does nothing while it is
        /// null, so input is captured only while the pointer rests on one of the binding buttons.
        /// </summary>
        Button m_ActiveButton = null;

        //Sensitivty Data
        public int m_MouseSensitivity;
        /// <summary>
        /// Slider values kept per device type by m_MouseSensitivity_Scroll: m_MouseSensitivity for
        /// the keyboard and m_XboxSensitivity for the Xbox pad. CollectSaveData copies whichever
        /// matches the selected device into GlobalDefs. Legacy pads store their value straight into
        /// their PadSaveData entry instead.
        /// </summary>
        public int m_XboxSensitivity;


        /// <summary>
        /// Backing list for m_ControllerDropDown, rebuilt by Reset_Form: the keyboard at index 0,
        /// the Xbox pad next when present, then legacy pads. Handlers read the selected entry back
        /// through m_ControllerDropDown.Items, which holds these same PadInfo objects while the
        /// list is bound as DataSource.
        /// </summary>
        List<PadInfo> m_InputDeviceList;
        /// <summary>
        /// One ButtonConfig per binding button, filled in Load in the order A, B, X, Y, Up, Down,
        /// Left, Right, Start, Select, LB, RB, LT, RT, RUp, RDown, RLeft, RRight, DUp, DDown,
        /// DLeft, DRight. Several methods index this list directly with an InputDataKey value or a
        /// loop counter. That order therefore has to match the numbering of KeyCaps.InputDataKey,
        /// and the list needs at least MAX_BUTTONS entries.
        /// </summary>
        List<ButtonConfig> m_ButtonList;

        /// <summary>
        /// Builds the designer controls and empty lists, then prepares the slider for keyboard use.
        /// It runs before Load, so when no user config was loaded it first fills
        /// GlobalDefs.g_KeyboardConfig with the default bindings. Reset_Form later copies those
        /// defaults onto the buttons.
        /// </summary>
        public InputConfiguration()
        {
            InitializeComponent();
            m_InputDeviceList = new List<PadInfo>();
            m_ButtonList = new List<ButtonConfig>();
            // Keyboard range from the start, because index 0 of the device list that Reset_Form
            // builds is always the keyboard. Minimum, Maximum and SmallChange are all set here
            // before any later code assigns Value.
            m_MouseSensitivityScroll.Minimum = mouse_scroll_min;
            m_MouseSensitivityScroll.Maximum = mouse_scroll_max;
            m_MouseSensitivityScroll.SmallChange = scroll_small_change;
            // InitializeComponent gives the slider a Value inside its range before the handler is
            // wired: Mono's TrackBar keeps a Value below Minimum and raises Scroll and ValueChanged
            // when it moves it up as its handle is created, before Load has bound the device list.

            if (!GlobalDefs.g_bLoadedUserConfig)
            {
                ResetKeyboardConfig();
            }
        }      

        /// <summary>
        /// Runs once the control is loaded. It fixes the control's size, starts input polling,
        /// registers every binding button with its InputDataKey and event handlers, and then builds
        /// the device list and label text. The order matters: m_ButtonList must be filled before
        /// Reset_Form runs, because both the dropdown selection it triggers and its binding copies
        /// walk that list.
        /// </summary>
        private void InputConfiguration_Load(object sender, EventArgs e)
        {
            // set the height and width
            Height = 443;
            // Overrides the designer size of 684×586 with 835×443. The designer's AutoScroll lets
            // the user reach controls placed below this height, such as the reset button at y 601
            // and the option combos.
            Width = 835;

            // create a timer to monitor input
            InputUpdateTimer.Tick +=new EventHandler(InputUpdateTimer_Tick);
            // 20 ms gives about 50 polls per second. The timer starts before any button is
            // hovered, but each tick returns at once while m_ActiveButton is null.
            InputUpdateTimer.Interval = 20;
            InputUpdateTimer.Start();

            // create a timer to reset pad input when changing devices
            ResetTimer.Tick += new EventHandler(ResetTimer_Tick);
            // 1500 ms is the delay between a ResetPadListData call and the rebuild in
            // ResetTimer_Tick. The timer is configured here but not started.
            ResetTimer.Interval = 1500;

            //Add all buttons to the list of standard buttons
            ButtonConfig tempConfig = new ButtonConfig();
            // Each entry links a designer button to the InputDataKey it edits. The direct indexing
            // in InputUpdateTimer_Tick and GetConfig relies on the insertion order below, so a new
            // binding must be inserted at the list position equal to its enum value.
            tempConfig.mButtonHandle = m_ButtonA;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_A;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonB;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_B;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonX;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_X;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonY;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_Y;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonUp;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_UP;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonDown;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_DOWN;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonLeft;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_LEFT;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonRight;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_RIGHT;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonStart;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_START;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonSelect;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_SELECT;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonLB;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_LB;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonRB;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_RB;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonLT;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_LT;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonRT;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_RT;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonRUp;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_RUP;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonRDown;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_RDOWN;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonRLeft;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_RLEFT;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonRRight;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_RRIGHT;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonDUp;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_DUP;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonDDown;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_DDOWN;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonDLeft;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_DLEFT;
            m_ButtonList.Add(tempConfig);
            tempConfig = new ButtonConfig();
            tempConfig.mButtonHandle = m_ButtonDRight;
            tempConfig.mKeyID = KeyCaps.InputDataKey.INPUT_DRIGHT;
            m_ButtonList.Add(tempConfig);

            //Cycle through the actually found buttons and configure them
            foreach (ButtonConfig config in m_ButtonList)
            {
                // Every handle is a designer field already created by InitializeComponent, so the
                // null check passes for all entries here. Each button gets the hover handlers that
                // select it for capture and the key handlers that keep it from reacting to the
                // keys being bound.
                if (config.mButtonHandle != null)
                {
                    //Add event callbacks
                    config.mButtonHandle.MouseLeave += new EventHandler(Button_HoverLeave);
                    // MouseHover fires only after the pointer has rested on the button. MouseMove
                    // is hooked as well so the button is selected as soon as the pointer moves
                    // over it.
                    config.mButtonHandle.MouseHover += new EventHandler(Button_Hover);
                    config.mButtonHandle.MouseMove += new System.Windows.Forms.MouseEventHandler(mButtonHandle_MouseMove);
                    config.mButtonHandle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(mButtonHandle_KeyPress);
                    // PreviewKeyDown is hooked so that, while a button is hovered, Tab and the
                    // arrow keys (which the default bindings use) are treated as input keys
                    // instead of moving focus to another control.
                    config.mButtonHandle.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(InputConfiguration_PreviewKeyDown);

                    //Reset the button info and text
                    config.Reset();
                }
            }

            // Reset_Form fills the device list and copies the bindings onto the buttons.
            // SetFormText then writes the captions, which depend on the dropdown selection and
            // layout combo that Reset_Form has just set.
            Reset_Form();

            SetFormText();

        }

        /// <summary>
        /// Marks every character key as handled while a binding button has focus, so the button
        /// does no default processing of the key the user is binding.
        /// </summary>
        void mButtonHandle_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Selects the button for capture and gives it keyboard focus, so key events reach its
        /// PreviewKeyDown and KeyPress handlers. Button_Hover does the same on MouseHover.
        /// </summary>
        void mButtonHandle_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_ActiveButton = (Button)sender;
            m_ActiveButton.Focus();
        }

        #region Data Functions

        /// <summary>
        /// Rebuilds everything that depends on the attached devices and the saved configuration:
        /// the option combos, the keyboard wrapper, the device dropdown and the bindings. It is
        /// called from Load and from ResetTimer_Tick. It clears each list before refilling it, so
        /// it can run more than once on the same control.
        /// </summary>
        public void Reset_Form()
        {

            //Reset the InputDisplayIconContent

            m_KeyCapsCombo.SelectedIndex = -1;
            // The index was moved to -1 just before this line. When that changes the index, the
            // combo's handler writes -1 into GlobalDefs.g_GraphicsConfig until the saved or
            // default index is assigned further down in this method. Item order fixes the stored
            // value: index 0 is the Keyboard entry and 1 the Xbox entry.
            m_KeyCapsCombo.Items.Clear(); 
            m_KeyCapsCombo.Items.Add(LocalisedText.Keyboard);
            m_KeyCapsCombo.Items.Add(LocalisedText.Xbox);

            // Same pattern for axis inversion. The stored index is 0 Default, 1 InvertX, 2 InvertY
            // and 3 InvertXY, so a saved m_AxisInversion must lie in 0..3, or the SelectedIndex
            // assignment below throws ArgumentOutOfRangeException.
            m_InvertCombo.SelectedIndex = -1;
            m_InvertCombo.Items.Clear();
            m_InvertCombo.Items.Add(LocalisedText.Default);
            m_InvertCombo.Items.Add(LocalisedText.InvertX);
            m_InvertCombo.Items.Add(LocalisedText.InvertY);
            m_InvertCombo.Items.Add(LocalisedText.InvertXY);

            // Layout index 0 is Assault and 1 is Scout; SetFormText chooses its label set from
            // this index.
            m_ControlLayoutCombo.SelectedIndex = -1;
            m_ControlLayoutCombo.Items.Clear();
            m_ControlLayoutCombo.Items.Add(LocalisedText.Assault);
            m_ControlLayoutCombo.Items.Add(LocalisedText.Scout);

            //Create the keyboard for parsing input
            DeviceList devList = Manager.GetDevices(DeviceClass.Keyboard, EnumDevicesFlags.AttachedOnly);
            // Only the first attached keyboard is wrapped; the loop leaves after one device.
            // BD_Keyboard.g_Keyboard is polled in InputUpdateTimer_Tick and released in Shutdown,
            // or here when a device change rebuilds the form.
            if (BD_Keyboard.g_Keyboard != null)
                BD_Keyboard.g_Keyboard.Shutdown();
            foreach (DeviceInstance di in devList)
            {
                //Create the device
                Device device = new Device(di.InstanceGuid);
                BD_Keyboard.g_Keyboard = new BD_Keyboard(device);
                break;
            }
            
            //Grab the data from the config file
            if (GlobalDefs.g_bLoadedUserConfig)
            {
                // With a loaded config, the combos and the vibration box take their values from
                // the system config file. Each assignment that changes a value also runs that
                // control's change handler, which copies the value into
                // GlobalDefs.g_GraphicsConfig.
                m_KeyCapsCombo.SelectedIndex = GlobalDefs.g_SystemConfigFile.m_InputDisplayIcon;
                m_InvertCombo.SelectedIndex = GlobalDefs.g_SystemConfigFile.m_AxisInversion;
                m_ControlLayoutCombo.SelectedIndex = GlobalDefs.g_SystemConfigFile.m_ControlLayout;
                // Vibration is checked only when the stored value is exactly 1; a 0 or any other
                // value leaves the box unchecked.
                m_VibrationCheck.Checked = GlobalDefs.g_SystemConfigFile.m_Vibration == 1;
            }
            else
            {
                // Without a loaded config, every combo starts at its first entry and vibration is
                // on.
                m_KeyCapsCombo.SelectedIndex = 0;
                m_InvertCombo.SelectedIndex = 0;
                m_ControlLayoutCombo.SelectedIndex = 0;
                m_VibrationCheck.Checked = true;
            }

            //Build a list of input devices
            int count = DllExterns._GetPadListCount();
            
            // The selection is cleared first, so the dropdown handler sees -1 and returns early.
            // DataSource is then detached, because WinForms throws when Items is modified while a
            // DataSource is set, so Items.Clear has to come after the null assignment.
            m_ControllerDropDown.SelectedIndex = -1;
            m_ControllerDropDown.DataSource = null;
            m_ControllerDropDown.Items.Clear();
            m_InputDeviceList.Clear();


            //Put the keyboard at the beginning of the list
            PadInfo pad = new PadInfo();
            // The keyboard always comes first, so dropdown index 0 is the keyboard and matches the
            // keyboard slider range set in the constructor. The keyboard and Xbox entries use
            // fixed product GUIDs from GlobalDefs and instance ID 0.
            pad.mProductGuid = GlobalDefs.GUID_KEYBOARD;
            pad.mInstanceGuid = GlobalDefs.GUID_NULL;
            pad.mPadType = PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD;
            pad.mInstanceID = 0;
            pad.mProductName = LocalisedText.Keyboard;
            m_InputDeviceList.Add(pad);


            //Added xbox to list if it was found
            if (DllExterns.HasXboxPad())
            {
                // The Xbox entry is added only when native code reports an Xbox pad. Every entry
                // after it comes from the native pad list.
                pad = new PadInfo();
                pad.mProductGuid = GlobalDefs.GUID_XBOX;
                pad.mInstanceGuid = GlobalDefs.GUID_NULL;
                pad.mPadType = PadInfo.PAD_TYPE.PAD_TYPE_XBOX;
                pad.mInstanceID = 0;
                pad.mProductName = LocalisedText.Xbox;
                m_InputDeviceList.Add(pad);
            }

            #region Add Devices

            //Loop through and check the returned GUIDS for 'new' devices
            bool found = false;

            // Adds each native pad whose product GUID is not yet in the list; the keyboard and
            // Xbox entries count in this check. Example: if native code reports three pads with
            // product GUIDs G1, G1 and G2, the list becomes keyboard, (Xbox), G1, G2. The second
            // G1 is dropped, so two identical pads share one entry and one set of saved bindings.
            for (int i = 0;i < count;i++)
            {
                found = false;
                pad = new PadInfo();
                // Native code fills the new PadInfo for native pad number i, which the code below
                // then compares by product GUID.
                DllExterns._GetPadInfo(pad, i);
                
                foreach (PadInfo item in m_InputDeviceList)
                {
                   if (item.mProductGuid == pad.mProductGuid)
                    {
                        found = true;
                    }
                }

                if (!found)
                {
                    m_InputDeviceList.Add(pad);
                }
            }

            #endregion Add Devices

            #region Set the controller dropdown list

            // Binding the list shows each PadInfo by its DisplayName member. By the end of these
            // lines the keyboard is selected and m_ControllerDropDown_SelectedIndexChanged has
            // run, laying the form out for the keyboard and loading its bindings and slider range.
            m_ControllerDropDown.DataSource = m_InputDeviceList;
            m_ControllerDropDown.DisplayMember = "DisplayName";
            m_ControllerDropDown.SelectedIndex = 0;

            #endregion Set the controller dropdown list

             //Grab config from GlobalDefs
            #region Grab all the data save data
            if (GlobalDefs.g_bLoadedUserConfig)
            {
                //The config is already loaded so we need to match the data
                //Keyboard data
                for (int i = 0; i < (int)KeyCaps.InputDataKey.MAX_BUTTONS; i++)
                {
                    // For each key ID in enum order, finds the ButtonConfig with that ID, copies
                    // its keyboard key and mouse button from GlobalDefs and refreshes its text. A
                    // key ID with no matching button is skipped.
                    foreach (ButtonConfig buttonConfig in m_ButtonList)
                    {
                        if (buttonConfig.mKeyID == (KeyCaps.InputDataKey)i)
                        {
                            buttonConfig.mKeyboardKey = GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i];
                            buttonConfig.mMouseButton = GlobalDefs.g_KeyboardConfig.m_MouseButtons[i];
                            buttonConfig.ResetText();
                        }
                    }
                }

                //Mouse Sensitivity data
                m_MouseSensitivity = GlobalDefs.g_KeyboardConfig.m_MouseSensitivity;
                // Assigning a different Value raises ValueChanged, which runs
                // m_MouseSensitivity_Scroll and then CollectSaveData for the selected keyboard.
                // The saved value must lie in 1..1000, the keyboard range set by the dropdown
                // handler, or this assignment throws.
                m_MouseSensitivityScroll.Value = m_MouseSensitivity;

                //Now find and match the controllers - if its a new conrtoller we need to put it in the list and set some auto default values here
                foreach (PadInfo inputDevice in m_InputDeviceList)
                {
                    // Only legacy pads keep per-device bindings, in GlobalDefs.g_PadSaveData. A
                    // legacy pad whose product GUID has no entry there gets the next free slot,
                    // its product name, and the default mapping from ResetToDefault(Guid).
                    if (inputDevice.mPadType == PadInfo.PAD_TYPE.PAD_TYPE_LEGACY)
                    {
                        bool find = false;
                        foreach (PadSaveData save in GlobalDefs.g_PadSaveData)
                        {
                            if (save.m_ProductGuid == inputDevice.mProductGuid)
                            {
                                find = true;
                                break;
                            }
                        }

                        if (!find)
                        {
                            // The new entry is written at index g_NumPadSaveData, so the array
                            // needs a free slot there. Its GUID is set before ResetToDefault(Guid)
                            // runs, because that method finds the entry by GUID across the whole
                            // array and not just the first g_NumPadSaveData slots; the later
                            // increment therefore does not affect the lookup.
                            GlobalDefs.g_PadSaveData[GlobalDefs.g_NumPadSaveData].m_ProductGuid = inputDevice.mProductGuid;
                            GlobalDefs.g_PadSaveData[GlobalDefs.g_NumPadSaveData].m_PadName = inputDevice.mProductName;
                            ResetToDefault(inputDevice.mProductGuid);
                            ++GlobalDefs.g_NumPadSaveData;
                        }
                    }
                }

            }
            else
            {
                //The config has not been loaded so set defaults
                for (int i = 0; i < (int)KeyCaps.InputDataKey.MAX_BUTTONS; i++)
                {
                    foreach (ButtonConfig buttonConfig in m_ButtonList)
                    {
                        if (buttonConfig.mKeyID == (KeyCaps.InputDataKey)i)
                        {
                            buttonConfig.mKeyboardKey = GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i];
                            buttonConfig.mMouseButton = GlobalDefs.g_KeyboardConfig.m_MouseButtons[i];
                            buttonConfig.ResetText();
                        }
                    }
                }


                // Chained assignment, evaluated right to left: the global config, then the field,
                // then the slider all get 500. The slider assignment comes last; if it changes the
                // value it raises ValueChanged, which stores the same 500 again through
                // m_MouseSensitivity_Scroll.
                m_MouseSensitivityScroll.Value = m_MouseSensitivity = GlobalDefs.g_KeyboardConfig.m_MouseSensitivity = 500;
                
                //Now find and match the controllers - if its a new conrtoller we need to put it in the list and set some auto default values here
                foreach (PadInfo inputDevice in m_InputDeviceList)
                {
                    if (inputDevice.mPadType == PadInfo.PAD_TYPE.PAD_TYPE_LEGACY)
                    {
                        bool find = false;
                        foreach (PadSaveData save in GlobalDefs.g_PadSaveData)
                        {
                            if (save.m_ProductGuid == inputDevice.mProductGuid)
                            {
                                find = true;
                                break;
                            }
                        }

                        if (!find)
                        {
                            GlobalDefs.g_PadSaveData[GlobalDefs.g_NumPadSaveData].m_ProductGuid = inputDevice.mProductGuid;
                            GlobalDefs.g_PadSaveData[GlobalDefs.g_NumPadSaveData].m_PadName = inputDevice.mProductName;
                            // Unlike the loaded-config branch, a new pad here also gets
                            // sensitivity 4, the same value the dropdown handler falls back to for
                            // pads.
                            GlobalDefs.g_PadSaveData[GlobalDefs.g_NumPadSaveData].m_Sensitiviy = 4;
                            ++GlobalDefs.g_NumPadSaveData;
                            ResetToDefault(inputDevice.mProductGuid);
                        }
                    }
                }
            }
            #endregion Grab all the data
        }



        /// <summary>
        /// Captures at most one input for the hovered binding button on each 20 ms tick. It reads
        /// the selected device from the dropdown and polls it. It stores the pressed key, mouse
        /// button or pad input in the hovered button's ButtonConfig, clears the same input from
        /// other buttons, and then runs CollectSaveData so GlobalDefs matches the buttons. With
        /// Xbox or PS3 selected, nothing is polled.
        /// </summary>
        private void InputUpdateTimer_Tick(object sender, EventArgs e)
        {
            if (m_ActiveButton != null)
            {
                // Needs a selection, because Items[-1] throws. This relies on the dropdown holding
                // a selected entry whenever a button is hovered.
                PadInfo pad = (PadInfo)m_ControllerDropDown.Items[m_ControllerDropDown.SelectedIndex];

                switch (pad.mPadType)
                {
                    case (PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD):
                        #region Keyboard Config

                        // Poll refreshes the keyboard state that GetPressInfo reads. When it
                        // returns false, the keyboard part is skipped but the mouse is still
                        // polled below.
                        if (BD_Keyboard.g_Keyboard.Poll())
                        {
                            sPressInfo pressInfo = BD_Keyboard.g_Keyboard.GetPressInfo();
                            int index = pressInfo.m_Index;
                            // -1 means no key was down during this poll. Esc and Return are never
                            // accepted as a binding.
                            if (index != -1
                                && index != (int)DIK_CODES.DIK_ESCAPE //unbind should also avoid scrolling in menus
                                && index != (int)DIK_CODES.DIK_RETURN)
                            {
                                foreach (ButtonConfig config in m_ButtonList)
                                {
                                    if (config.mButtonHandle == m_ActiveButton)
                                    {
                                        // The pad binding is cleared before the new key is stored.
                                        // Any other button that had the same key then loses its
                                        // keyboard binding, so a key drives at most one action;
                                        // mouse bindings are left alone. Example: with W on Up,
                                        // hovering Down and pressing W gives Down the W key and
                                        // clears Up's key.
                                        config.ResetPressInfo();
                                        config.mKeyboardKey = (uint)index;
                                        config.ResetText();

                                        //Follow through and check that this value isn't stored in some other button
                                        foreach (ButtonConfig checkconfig in m_ButtonList)
                                        {
                                            if(checkconfig.mButtonHandle != m_ActiveButton)
                                            {
                                                if (config.mKeyboardKey == checkconfig.mKeyboardKey)
                                                {
                                                    checkconfig.ResetKeyboard();
                                                    checkconfig.ResetText();
                                                }
                                            }
                                        }

                                        break;
                                    }
                                }
                            }
                        }

                        //Poll Mouse
                        if (DllExterns._PollMouse())
                        {
                           // A return of -1 means no mouse button was down during this poll.
                           int index = DllExterns._GetMouseButtonPressed();
                           if (index != -1)
                           {
                               foreach (ButtonConfig config in m_ButtonList)
                               {
                                   if (config.mButtonHandle == m_ActiveButton)
                                   {
                                       // Pressing the mouse button already bound to the hovered
                                       // entry removes that binding instead of reassigning it.
                                       // Example: with LT on mouse button 1, pressing button 1
                                       // over LT clears it. Pressing button 0 instead gives LT
                                       // button 0 and clears RT, whose default is button 0.
                                       if (config.mMouseButton == index)
                                       {
                                           config.ResetMouse();
                                           config.ResetText();
                                       }
                                       else
                                       {
                                           config.mMouseButton = index;
                                           config.ResetText();

                                           //Follow through and check that this value isn't stored in some other button
                                           foreach (ButtonConfig checkconfig in m_ButtonList)
                                           {
                                               if (checkconfig.mButtonHandle != m_ActiveButton)
                                               {
                                                   if (config.mMouseButton == checkconfig.mMouseButton)
                                                   {
                                                       checkconfig.ResetMouse();
                                                       checkconfig.ResetText();
                                                   }
                                               }
                                           }
                                       }
                                   }
                               }
                           }
                        }

                        #endregion Keyboard Config
                        break;
                    case (PadInfo.PAD_TYPE.PAD_TYPE_LEGACY):
                       
                        // Legacy pads are polled through native code, and the press is read for
                        // the selected pad's instance ID. The press type decides whether the input
                        // is bound to one button, to a pair of opposite directions, or to a single
                        // POV direction.
                        if(DllExterns._PollPad())
                        {
                            sPressInfo pressInfo = new sPressInfo();
                            DllExterns._GetPadPressInfo(pressInfo, pad.mInstanceID);

                            switch (pressInfo.m_Type)
                            {
                                case sPressInfo.PressType.PT_Button:
                                    #region Button Config

                                    // A pad button press is bound to the hovered entry alone.
                                    // Reset clears that entry before the press is stored, and any
                                    // other entry with the same type and index is cleared, so a
                                    // pad button drives one action at a time.
                                    foreach (ButtonConfig config in m_ButtonList)
                                    {
                                        if (config.mButtonHandle == m_ActiveButton)
                                        {
                                            config.Reset();
                                            config.mPressInfo = pressInfo;
                                            config.ResetText();

                                            //Follow through and check that this value isn't stored in some other button
                                            foreach (ButtonConfig checkconfig in m_ButtonList)
                                            {
                                                if (checkconfig.mButtonHandle != m_ActiveButton)
                                                {
                                                    if (config.mPressInfo.m_Type == checkconfig.mPressInfo.m_Type
                                                        && config.mPressInfo.m_Index == checkconfig.mPressInfo.m_Index)
                                                    {
                                                        checkconfig.Reset();
                                                        checkconfig.ResetText();
                                                    }
                                                }
                                            }

                                            break;
                                        }
                                    }

                                    #endregion Button Config
                                    break;
                                case (sPressInfo.PressType.PT_Rotation):
                                case (sPressInfo.PressType.PT_Axis):
                                    #region Axis/Rotation Config

                                    // An axis or rotation press binds a whole pair of opposite
                                    // directions at once, and both entries of the pair receive the
                                    // same press info. The pairs are Up/Down, Left/Right,
                                    // DUp/DDown, DLeft/DRight, RUp/RDown and RLeft/RRight. Over
                                    // any other button the movement is ignored.
                                    foreach (ButtonConfig config in m_ButtonList)
                                    {

                                        if (config.mButtonHandle == m_ActiveButton)
                                        {

                                            bool found = false;
                                            ButtonConfig minconfig = null;
                                            ButtonConfig maxconfig = null;
                                            // minconfig and maxconfig mark the two entries of the
                                            // pair that takes the axis. After the branches they
                                            // are used to skip that pair when clearing duplicates.
                                            if (config.mKeyID == KeyCaps.InputDataKey.INPUT_UP 
                                            || config.mKeyID == KeyCaps.InputDataKey.INPUT_DOWN)
                                            {
                                                // Direct indexing by InputDataKey value picks the
                                                // right entries only while m_ButtonList keeps the
                                                // order built in Load.
                                                minconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_UP];
                                                maxconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DOWN];

                                                // When the first entry of the pair held a POV
                                                // binding, a second pair is cleared as well. The
                                                // pairs cleared are: DLeft/DRight here, Up/Down in
                                                // the Left/Right branch, DLeft/DRight for DUp/DDown,
                                                // DUp/DDown for DLeft/DRight, RLeft/RRight for
                                                // RUp/RDown, and RUp/RDown for RLeft/RRight.
                                                if (minconfig.mPressInfo.m_Type == sPressInfo.PressType.PT_Pov)
                                                {
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DLEFT].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DRIGHT].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DLEFT].ResetText();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DRIGHT].ResetText();
                                                }
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_UP].Reset();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DOWN].Reset();

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_UP].mPressInfo = pressInfo;
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DOWN].mPressInfo = pressInfo;

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_UP].ResetText();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DOWN].ResetText();
                                                found = true;
                                            }
                                            else if (config.mKeyID == KeyCaps.InputDataKey.INPUT_LEFT
                                                  || config.mKeyID == KeyCaps.InputDataKey.INPUT_RIGHT)
                                            {
                                                minconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_LEFT];
                                                maxconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RIGHT];

                                                if (minconfig.mPressInfo.m_Type == sPressInfo.PressType.PT_Pov)
                                                {
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_UP].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DOWN].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_UP].ResetText();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DOWN].ResetText();
                                                }
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_LEFT].Reset();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RIGHT].Reset();

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_LEFT].mPressInfo = pressInfo;
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RIGHT].mPressInfo = pressInfo;

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_LEFT].ResetText();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RIGHT].ResetText();
                                                found = true;
                                            }


                                            //====================================DPAD========================================
                                            if (config.mKeyID == KeyCaps.InputDataKey.INPUT_DUP
                                            || config.mKeyID == KeyCaps.InputDataKey.INPUT_DDOWN)
                                            {
                                                // Same treatment for the D-pad pairs. Each key ID
                                                // belongs to only one pair, so a hovered entry
                                                // matches at most one of these branches in total.
                                                minconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DUP];
                                                maxconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DDOWN];

                                                if (minconfig.mPressInfo.m_Type == sPressInfo.PressType.PT_Pov)
                                                {
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DLEFT].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DRIGHT].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DLEFT].ResetText();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DRIGHT].ResetText();
                                                }
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DUP].Reset();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DDOWN].Reset();

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DUP].mPressInfo = pressInfo;
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DDOWN].mPressInfo = pressInfo;

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DUP].ResetText();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DDOWN].ResetText();
                                                found = true;
                                            }
                                            else if (config.mKeyID == KeyCaps.InputDataKey.INPUT_DLEFT
                                                  || config.mKeyID == KeyCaps.InputDataKey.INPUT_DRIGHT)
                                            {
                                                minconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DLEFT];
                                                maxconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DRIGHT];

                                                if (minconfig.mPressInfo.m_Type == sPressInfo.PressType.PT_Pov)
                                                {
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DUP].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DDOWN].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DUP].ResetText();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DDOWN].ResetText();
                                                }
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DLEFT].Reset();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DRIGHT].Reset();

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DLEFT].mPressInfo = pressInfo;
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DRIGHT].mPressInfo = pressInfo;

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DLEFT].ResetText();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DRIGHT].ResetText();
                                                found = true;
                                            }
                                            //====================================ROT========================================
                                            if (config.mKeyID == KeyCaps.InputDataKey.INPUT_RUP
                                            || config.mKeyID == KeyCaps.InputDataKey.INPUT_RDOWN)
                                            {
                                                // Same treatment for the right-hand pairs. Their
                                                // defaults are rotation index 2 for RUp/RDown and
                                                // axis index 2 for RLeft/RRight.
                                                minconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RUP];
                                                maxconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RDOWN];

                                                if (minconfig.mPressInfo.m_Type == sPressInfo.PressType.PT_Pov)
                                                {
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RLEFT].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RRIGHT].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RLEFT].ResetText();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RRIGHT].ResetText();
                                                }
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RUP].Reset();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RDOWN].Reset();

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RUP].mPressInfo = pressInfo;
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RDOWN].mPressInfo = pressInfo;

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RUP].ResetText();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RDOWN].ResetText();
                                                found = true;
                                            }
                                            else if (config.mKeyID == KeyCaps.InputDataKey.INPUT_RLEFT
                                                  || config.mKeyID == KeyCaps.InputDataKey.INPUT_RRIGHT)
                                            {
                                                minconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RLEFT];
                                                maxconfig = m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RRIGHT];

                                                if (minconfig.mPressInfo.m_Type == sPressInfo.PressType.PT_Pov)
                                                {
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RUP].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RDOWN].Reset();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RUP].ResetText();
                                                    m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RDOWN].ResetText();
                                                }
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RLEFT].Reset();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RRIGHT].Reset();

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RLEFT].mPressInfo = pressInfo;
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RRIGHT].mPressInfo = pressInfo;

                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RLEFT].ResetText();
                                                m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RRIGHT].ResetText();
                                                found = true;
                                            }


                                            // found stays false when the hovered button belongs to
                                            // no pair, so an axis move over, say, the A button
                                            // leaves every binding unchanged. The break leaves the
                                            // search loop before the duplicate check.
                                            if (!found) { break; }

                                            //Check the duplicates
                                            foreach (ButtonConfig checkconfig in m_ButtonList)
                                            {
                                                // Any entry outside the new pair that already used
                                                // the same axis or rotation loses its binding,
                                                // together with its partner. Example: binding axis 1
                                                // to RUp/RDown while Up/Down still hold axis 1
                                                // clears both Up and Down.
                                                if (checkconfig.mButtonHandle != minconfig.mButtonHandle
                                                 && checkconfig.mButtonHandle != maxconfig.mButtonHandle)
                                                {
                                                    if (checkconfig.mPressInfo.m_Type == minconfig.mPressInfo.m_Type
                                                     && checkconfig.mPressInfo.m_Index == minconfig.mPressInfo.m_Index)
                                                    {
                                                        if (checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_UP
                                                         || checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_DOWN)
                                                        {
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_UP].Reset();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DOWN].Reset();

                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_UP].ResetText();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DOWN].ResetText();
                                                        }
                                                        else if (checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_LEFT
                                                              || checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_RIGHT)
                                                        {
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_LEFT].Reset();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RIGHT].Reset();

                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_LEFT].ResetText();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RIGHT].ResetText();
                                                        }


                                                        // A second if chain follows the first, but since
                                                        // each key ID belongs to one pair, only one pair is
                                                        // reset for each matching entry.
                                                        if (checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_DUP
                                                         || checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_DDOWN)
                                                        {
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DUP].Reset();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DDOWN].Reset();

                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DUP].ResetText();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DDOWN].ResetText();
                                                        }
                                                        else if (checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_DLEFT
                                                              || checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_DRIGHT)
                                                        {
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DLEFT].Reset();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DRIGHT].Reset();

                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DLEFT].ResetText();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_DRIGHT].ResetText();
                                                        }
                                                        else if (checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_RUP
                                                         || checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_RDOWN)
                                                        {
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RUP].Reset();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RDOWN].Reset();

                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RUP].ResetText();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RDOWN].ResetText();
                                                        }
                                                        else if (checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_RLEFT
                                                              || checkconfig.mKeyID == KeyCaps.InputDataKey.INPUT_RRIGHT)
                                                        {
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RLEFT].Reset();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RRIGHT].Reset();

                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RLEFT].ResetText();
                                                            m_ButtonList[(int)KeyCaps.InputDataKey.INPUT_RRIGHT].ResetText();
                                                        }
                                                    }
                                                }

                                            }

                                            break;
                                        }
                                    }

                                    #endregion Axis/Rotation Config
                                    break;
                                case (sPressInfo.PressType.PT_Pov):

                                    #region Pov Config
                                    foreach (ButtonConfig config in m_ButtonList)
                                    {
                                        if (config.mButtonHandle == m_ActiveButton)
                                        {


                                            // A POV press may go to any entry except the eight
                                            // stick directions Up, Down, Left, Right, RUp, RDown,
                                            // RLeft and RRight; over one of those, the press is
                                            // ignored. The index carries the POV direction, as
                                            // with 9000 for DRight in the defaults, so each D-pad
                                            // direction is bound separately.
                                            if (config.mKeyID != KeyCaps.InputDataKey.INPUT_UP
                                                && config.mKeyID != KeyCaps.InputDataKey.INPUT_DOWN
                                                && config.mKeyID != KeyCaps.InputDataKey.INPUT_LEFT
                                                && config.mKeyID != KeyCaps.InputDataKey.INPUT_RIGHT
                                                && config.mKeyID != KeyCaps.InputDataKey.INPUT_RUP
                                                && config.mKeyID != KeyCaps.InputDataKey.INPUT_RDOWN
                                                && config.mKeyID != KeyCaps.InputDataKey.INPUT_RLEFT
                                                && config.mKeyID != KeyCaps.InputDataKey.INPUT_RRIGHT)
                                            {

                                                config.Reset();
                                                config.mPressInfo = pressInfo;
                                                config.ResetText();

                                                //Follow through and check that this value isn't stored in some other button
                                                foreach (ButtonConfig checkconfig in m_ButtonList)
                                                {
                                                    if (checkconfig.mButtonHandle != m_ActiveButton)
                                                    {
                                                        if (config.mPressInfo.m_Type == checkconfig.mPressInfo.m_Type
                                                            && config.mPressInfo.m_Index == checkconfig.mPressInfo.m_Index)
                                                        {
                                                            checkconfig.Reset();
                                                            checkconfig.ResetText();
                                                        }
                                                    }
                                                }
                                                // This break sits inside the key-ID check. When the
                                                // hovered entry is a stick direction, the loop runs
                                                // on through the remaining entries without finding
                                                // another match.
                                                break;
                                            }
                                        }
                                    }

                                    #endregion Pov Config
                                    break;
                            }
                        }
                        break;
                }
                // Runs on every tick that has a hovered button, even when nothing was pressed. The
                // global config and captions are therefore refreshed about 50 times a second while
                // the pointer rests on a binding button.
                CollectSaveData();
            }   
        }

        /// <summary>
        /// MouseHover counterpart of mButtonHandle_MouseMove.
        /// </summary>
        private void Button_Hover(object sender, EventArgs e)
        {
            m_ActiveButton = (Button)sender;
            m_ActiveButton.Focus();
        }

        /// <summary>
        /// One-shot rebuild after a device change. Both timers stop, the native pad lists are
        /// reset, Reset_Form reruns device discovery and the binding load, and polling resumes.
        /// Because ResetTimer is stopped, the next ResetPadListData call can schedule a new
        /// rebuild.
        /// </summary>
        private void ResetTimer_Tick(object sender, EventArgs e)
        {
            InputUpdateTimer.Stop();
            ResetTimer.Stop();

            DllExterns._ResetPadLists();

            Reset_Form();
            InputUpdateTimer.Start();
        }


        #endregion Data Functions

        #region Access Functions

        /// <summary>
        /// Schedules a rebuild instead of doing it now; a call made while the timer is already
        /// running does not restart it. Example: three calls 0.2 s apart lead to a single rebuild
        /// 1.5 s after the first call.
        /// </summary>
        public void ResetPadListData()
        {
            if(!ResetTimer.Enabled)
                ResetTimer.Start();
        }

        /// <summary>
        /// Resets the keyboard data to default
        /// </summary>
        public void ResetKeyboardConfig()
        {
            // Writes the default keyboard and mouse bindings into GlobalDefs.g_KeyboardConfig by
            // key ID. A mouse value of -1 marks an action with no mouse binding. These values must
            // stay in step with the keyboard branch of ResetToDefault(), which applies the same
            // table to the on-screen buttons.
            for (int i = 0;i < (int)KeyCaps.InputDataKey.MAX_BUTTONS;i++)
            {
                switch ((KeyCaps.InputDataKey)i)
                {
                    case (KeyCaps.InputDataKey.INPUT_A):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_SPACE);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_X):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_E);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_Y):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_Q);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_B):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_F);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_START):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_BACK);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_SELECT):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_LSHIFT);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_LB):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_TAB);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_RB):
                        // RB, LT and RT are mouse-only by default, with keyboard key 0 and mouse
                        // buttons 2, 1 and 0 respectively.
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = 0; 
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = 2;
                        break;
                    case (KeyCaps.InputDataKey.INPUT_LT):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = 0; 
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = 1;
                        break;
                    case (KeyCaps.InputDataKey.INPUT_RT):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = 0; 
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = 0;
                        break;
                    case (KeyCaps.InputDataKey.INPUT_UP):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_W);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_DOWN):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_S);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_LEFT):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_A);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_RIGHT):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_D);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_DUP):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_2);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_DDOWN):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_4); 
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_DLEFT):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_1);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_DRIGHT):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_3);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_RUP):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_UP);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_RDOWN):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_DOWN); 
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_RLEFT):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_LEFT);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                    case (KeyCaps.InputDataKey.INPUT_RRIGHT):
                        GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = ((uint)DIK_CODES.DIK_RIGHT);  
                        GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = -1;  
                        break;
                }
            }           
        }

        /// <summary>
        /// Writes the default pad mapping into the g_PadSaveData entry whose product GUID equals
        /// guid, checking every slot of the array. The defaults are: button indices for the face,
        /// shoulder, Start and Select entries; axis 1 for Up/Down and axis 0 for Left/Right; POV
        /// directions for the D-pad; index 2 for the right-hand pairs. On-screen buttons are
        /// untouched; ResetToDefault() does that for the selected pad.
        /// </summary>
        public void ResetToDefault(Guid guid)
        {
            foreach (PadSaveData save in GlobalDefs.g_PadSaveData)
            {
                if (save.m_ProductGuid == guid)
                {
            // A key ID without a case keeps its previous value. This table matches the legacy
            // branch of ResetToDefault().
            for (int i = 0; i < (int)KeyCaps.InputDataKey.MAX_BUTTONS; i++)
            {
                        switch ((KeyCaps.InputDataKey)i)
                        {
                            case (KeyCaps.InputDataKey.INPUT_A):
                                save.m_KeyCofig[i].m_Index = 2;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Button;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_X):
                                save.m_KeyCofig[i].m_Index = 3;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Button;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_Y):
                                save.m_KeyCofig[i].m_Index = 0;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Button;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_B):
                                save.m_KeyCofig[i].m_Index = 1;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Button;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_START):
                                save.m_KeyCofig[i].m_Index = 11;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Button;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_SELECT):
                                save.m_KeyCofig[i].m_Index = 10;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Button;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_LB):
                                save.m_KeyCofig[i].m_Index = 4;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Button;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RB):
                                save.m_KeyCofig[i].m_Index = 5;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Button;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_LT):
                                save.m_KeyCofig[i].m_Index = 6;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Button;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RT):
                                save.m_KeyCofig[i].m_Index = 7;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Button;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_UP):
                                save.m_KeyCofig[i].m_Index = 1;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Axis;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DOWN):
                                save.m_KeyCofig[i].m_Index = 1;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Axis;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_LEFT):
                                save.m_KeyCofig[i].m_Index = 0;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Axis;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RIGHT):
                                save.m_KeyCofig[i].m_Index = 0;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Axis;
                                break;

                            // POV indices follow DirectInput's convention of hundredths of a
                            // degree clockwise from up: 0 DUp, 9000 DRight, 18000 DDown, 27000
                            // DLeft.
                            case (KeyCaps.InputDataKey.INPUT_DUP):
                                save.m_KeyCofig[i].m_Index = 0;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Pov;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DDOWN):
                                save.m_KeyCofig[i].m_Index = 18000;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Pov;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DLEFT):
                                save.m_KeyCofig[i].m_Index = 27000;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Pov;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DRIGHT):
                                save.m_KeyCofig[i].m_Index = 9000;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Pov;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RUP):
                                save.m_KeyCofig[i].m_Index = 2;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Rotation;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RDOWN):
                                save.m_KeyCofig[i].m_Index = 2;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Rotation;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RLEFT):
                                save.m_KeyCofig[i].m_Index = 2;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Axis;
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RRIGHT):
                                save.m_KeyCofig[i].m_Index = 2;
                                save.m_KeyCofig[i].m_Type = sSavePressInfo.PressType.PT_Axis;
                                break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Restores the defaults for whichever device the dropdown shows, then saves them. The
        /// keyboard branch applies the same table as ResetKeyboardConfig and sets the slider to
        /// 500. The legacy branch applies the same table as ResetToDefault(Guid), asks native code
        /// for each binding's text by product GUID, and sets the slider to 4. Xbox and PS3 have no
        /// branch and only run CollectSaveData.
        /// </summary>
        public void ResetToDefault()
        {
          
            //Check the m_PadData and if there's an old game
            PadInfo pad = (PadInfo)m_ControllerDropDown.Items[m_ControllerDropDown.SelectedIndex];

            switch (pad.mPadType)
            {
                #region Keyboard Data

                // After the loop, setting the slider to 500 raises ValueChanged if the value
                // changes. That stores the value in m_MouseSensitivity and calls CollectSaveData,
                // and the final CollectSaveData below writes the bindings.
                case (PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD):
                    foreach (ButtonConfig config in m_ButtonList)
                    {
                        // Each entry is reset before its default is applied, so an entry whose key
                        // ID has no case keeps only what Reset leaves.
                        config.Reset();
                        switch (config.mKeyID)
                        {
                            case (KeyCaps.InputDataKey.INPUT_A):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_SPACE);  
                                config.mMouseButton = -1;  
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_X):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_E);  
                                config.mMouseButton = -1;  
                                config.ResetText();   
                                break;
                            case (KeyCaps.InputDataKey.INPUT_Y):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_Q);  
                                config.mMouseButton = -1;  
                                config.ResetText();   
                                break;
                            case (KeyCaps.InputDataKey.INPUT_B):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_F);  
                                config.mMouseButton = -1;  
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_START):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_BACK);  
                                config.mMouseButton = -1;  
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_SELECT):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_LSHIFT);  
                                config.mMouseButton = -1;  
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_LB):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_TAB);      
                                config.mMouseButton = -1;  
                                config.ResetText();   
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RB):
                                config.mKeyboardKey = 0; 
                                config.mMouseButton = 2;
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_LT):
                                config.mKeyboardKey = 0; 
                                config.mMouseButton = 1;
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RT):
                                config.mKeyboardKey = 0; 
                                config.mMouseButton = 0;
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_UP):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_W);      
                                config.mMouseButton = -1;  
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DOWN):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_S);     
                                config.mMouseButton = -1;  
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_LEFT):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_A);    
                                config.mMouseButton = -1;  
                                config.ResetText();  
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RIGHT):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_D);     
                                config.mMouseButton = -1;  
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DUP):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_2);     
                                config.mMouseButton = -1;  
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DDOWN):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_4);     
                                config.mMouseButton = -1;  
                                config.ResetText();    
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DLEFT):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_1);    
                                config.mMouseButton = -1;  
                                config.ResetText();   
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DRIGHT):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_3);     
                                config.mMouseButton = -1;  
                                config.ResetText();  
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RUP):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_UP);   
                                config.mMouseButton = -1;  
                                config.ResetText();    
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RDOWN):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_DOWN);  
                                config.mMouseButton = -1;  
                                config.ResetText();   
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RLEFT):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_LEFT);    
                                config.mMouseButton = -1;  
                                config.ResetText(); 
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RRIGHT):
                                config.mKeyboardKey = ((uint)DIK_CODES.DIK_RIGHT);   
                                config.mMouseButton = -1;  
                                config.ResetText(); 
                                break;
                        }
                    }

                    //Set mouse sensitivity
                    m_MouseSensitivityScroll.Value = 500;

                    break;

                #endregion Keyboard Data

                #region Legacy Pad Data
                case (PadInfo.PAD_TYPE.PAD_TYPE_LEGACY):
                    foreach (ButtonConfig config in m_ButtonList)
                    {
                        config.Reset();
                        switch (config.mKeyID)
                        {
                            case (KeyCaps.InputDataKey.INPUT_A):

                                // The index and type are set on the entry's press info. Native
                                // code then fills in the display text for this pad's product GUID
                                // before ResetText shows it.
                                config.mPressInfo.m_Index = 2;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Button;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_X):
                                config.mPressInfo.m_Index = 3;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Button;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_Y):
                                config.mPressInfo.m_Index = 0;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Button;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_B):
                                config.mPressInfo.m_Index = 1;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Button;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_START):
                                config.mPressInfo.m_Index = 11;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Button;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_SELECT):
                                config.mPressInfo.m_Index = 10;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Button;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_LB):
                                config.mPressInfo.m_Index = 4;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Button;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RB):
                                config.mPressInfo.m_Index = 5;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Button;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_LT):
                                config.mPressInfo.m_Index = 6;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Button;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RT):
                                config.mPressInfo.m_Index = 7;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Button;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_UP):
                                config.mPressInfo.m_Index = 1;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Axis;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DOWN):
                                config.mPressInfo.m_Index = 1;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Axis;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_LEFT):
                                config.mPressInfo.m_Index = 0;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Axis;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RIGHT):
                                config.mPressInfo.m_Index = 0;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Axis;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DUP):
                                config.mPressInfo.m_Index = 0;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Pov;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DDOWN):
                                config.mPressInfo.m_Index = 18000;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Pov;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DLEFT):
                                config.mPressInfo.m_Index = 27000;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Pov;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_DRIGHT):
                                config.mPressInfo.m_Index = 9000;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Pov;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RUP):
                                config.mPressInfo.m_Index = 2;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Rotation;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RDOWN):
                                config.mPressInfo.m_Index = 2;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Rotation;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RLEFT):
                                config.mPressInfo.m_Index = 2;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Axis;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                            case (KeyCaps.InputDataKey.INPUT_RRIGHT):
                                config.mPressInfo.m_Index = 2;
                                config.mPressInfo.m_Type = sPressInfo.PressType.PT_Axis;
                                DllExterns._GetPadPressInfoTextGUID(config.mPressInfo, pad.mProductGuid);
                                config.ResetText();
                                break;
                        }
                    }

                    //Set mouse sensitivity
                    m_MouseSensitivityScroll.Value = 4;

                    break;
                #endregion Legacy Pad Data
            }

            // Copies the restored bindings into GlobalDefs and refreshes the captions.
            CollectSaveData();
        }



        /// <summary>
        /// Loads the saved bindings of the pad with this product GUID onto the buttons. Only the
        /// first g_NumPadSaveData slots are searched; when none matches, the buttons keep whatever
        /// they held before. m_ButtonList[j] is addressed by key ID, so this depends on the list
        /// order built in Load.
        /// </summary>
        private void GetConfig(Guid guid)
        {
            for(int i = 0;i < GlobalDefs.g_NumPadSaveData;i++)
            {
                if (GlobalDefs.g_PadSaveData[i].m_ProductGuid == guid)
                {
            for (int j = 0; j < (int)KeyCaps.InputDataKey.MAX_BUTTONS; j++)
            {
                        m_ButtonList[j].Reset();
                        // The saved type is cast to the runtime press-type enum, which keeps the
                        // numeric value, so sSavePressInfo.PressType and sPressInfo.PressType must
                        // number their members the same way.
                        m_ButtonList[j].mPressInfo.m_Type = (sPressInfo.PressType)GlobalDefs.g_PadSaveData[i].m_KeyCofig[j].m_Type;
                        m_ButtonList[j].mPressInfo.m_Index = GlobalDefs.g_PadSaveData[i].m_KeyCofig[j].m_Index;
                // Native code supplies the text for each restored press before ResetText displays
                // it.
                DllExterns._GetPadPressInfoTextGUID(m_ButtonList[j].mPressInfo, guid);
                        m_ButtonList[j].ResetText();
                    }
                    // Stops at the first matching slot.
                    break;
                }
            }
        }
        /// <summary>
        /// Ends capture for the button the pointer has left and moves focus back to this control,
        /// so later key presses no longer reach the binding button's key handlers.
        /// </summary>
        private void Button_HoverLeave(object sender, EventArgs e)
        {
            m_ActiveButton = null;
            this.Focus();
        }

        /// <summary>
        /// Writes every caption from LocalisedText. The action labels depend on the layout combo (0
        /// Assault, 1 Scout; any other index leaves them unchanged), and for Up and RUp also on
        /// whether the keyboard is selected. The sensitivity caption depends on the device type and
        /// ends with the slider's current value.
        /// </summary>
        private void SetFormText()
        {
            m_ControllerLabel.Text = LocalisedText.InputDevice;

            PadInfo pad = null;

            // With no selection, pad stays null, so the keyboard-only captions and the sensitivity
            // caption are skipped.
            if (m_ControllerDropDown.SelectedIndex != -1)
            {
                pad = (PadInfo)m_ControllerDropDown.Items[m_ControllerDropDown.SelectedIndex];
            }

            switch (m_ControlLayoutCombo.SelectedIndex)
            {
                case 0:
                    m_LabelA.Text = LocalisedText.BUTTONA;
                    m_LabelB.Text = LocalisedText.BUTTONB;
                    m_LabelX.Text = LocalisedText.BUTTONX;
                    m_LabelY.Text = LocalisedText.BUTTONY;
                    m_LabelLeft.Text = LocalisedText.BUTTONLEFT;
                    m_LabelRight.Text = LocalisedText.BUTTONRIGHT;
                    // With the keyboard, the Up and RUp labels get the Move and Look captions;
                    // pads get the per-direction captions.
                    if (pad != null && pad.mPadType == PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD)
                    {
                        m_LabelUp.Text = LocalisedText.Move;
                    }
                    else
                    {
                        m_LabelUp.Text = LocalisedText.BUTTONUP;
                    }
                    m_LabelDown.Text = LocalisedText.BUTTONDOWN;
                    m_LabelDLeft.Text = LocalisedText.BUTTONDLEFT;
                    m_LabelDRight.Text = LocalisedText.BUTTONDRIGHT;
                    m_LabelDUp.Text = LocalisedText.BUTTONDUP;
                    m_LabelDDown.Text = LocalisedText.BUTTONDDOWN;
                    m_LabelRLeft.Text = LocalisedText.BUTTONRLEFT;
                    m_LabelRRight.Text = LocalisedText.BUTTONRRIGHT;
                    if (pad != null && pad.mPadType == PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD)
                    {
                        m_LabelRUp.Text = LocalisedText.Look;
                    }
                    else
                    {
                        m_LabelRUp.Text = LocalisedText.BUTTONRUP;
                    }
                    m_LabelRDown.Text = LocalisedText.BUTTONRDOWN;
                    m_LabelStart.Text = LocalisedText.BUTTONSTART;
                    m_LabelSelect.Text = LocalisedText.BUTTONSELECT;
                    m_LabelRT.Text = LocalisedText.BUTTONRT;
                    m_LabelLT.Text = LocalisedText.BUTTONLT;
                    m_LabelRB.Text = LocalisedText.BUTTONRB;
                    m_LabelLB.Text = LocalisedText.BUTTONLB;
                    break;

                // Scout differs from Assault only in the A, X and RB captions and the keyboard
                // captions for Up and RUp.
                case 1:
                    m_LabelA.Text = LocalisedText.BUTTONA_SCOUT;
                    m_LabelB.Text = LocalisedText.BUTTONB;
                    m_LabelX.Text = LocalisedText.BUTTONX_SCOUT;
                    m_LabelY.Text = LocalisedText.BUTTONY;
                    m_LabelLeft.Text = LocalisedText.BUTTONLEFT;
                    m_LabelRight.Text = LocalisedText.BUTTONRIGHT;
                    if (pad != null && pad.mPadType == PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD)
                    {
                        m_LabelUp.Text = LocalisedText.MoveDash;
                    }
                    else
                    {
                        m_LabelUp.Text = LocalisedText.BUTTONUP;
                    }
                    m_LabelDown.Text = LocalisedText.BUTTONDOWN;
                    m_LabelDLeft.Text = LocalisedText.BUTTONDLEFT;
                    m_LabelDRight.Text = LocalisedText.BUTTONDRIGHT;
                    m_LabelDUp.Text = LocalisedText.BUTTONDUP;
                    m_LabelDDown.Text = LocalisedText.BUTTONDDOWN;
                    m_LabelRLeft.Text = LocalisedText.BUTTONRLEFT;
                    m_LabelRRight.Text = LocalisedText.BUTTONRRIGHT;
                    if (pad != null && pad.mPadType == PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD)
                    {
                        m_LabelRUp.Text = LocalisedText.LookMelee;
                    }
                    else
                    {
                        m_LabelRUp.Text = LocalisedText.BUTTONRUP;
                    }
                    m_LabelRDown.Text = LocalisedText.BUTTONRDOWN;
                    m_LabelStart.Text = LocalisedText.BUTTONSTART;
                    m_LabelSelect.Text = LocalisedText.BUTTONSELECT;
                    m_LabelRT.Text = LocalisedText.BUTTONRT;
                    m_LabelLT.Text = LocalisedText.BUTTONLT;
                    m_LabelRB.Text = LocalisedText.BUTTONRB_SCOUT;
                    m_LabelLB.Text = LocalisedText.BUTTONLB;
                    break;
            }


            if (pad != null)
            {
                switch (pad.mPadType)
                {
                    case (PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD):
                        // Example: the keyboard with the slider at 500 shows the mouse-sensitivity
                        // caption followed by " : 500". PS3 has no case here and keeps its
                        // previous text.
                        m_MouseSensitivityLabel.Text = LocalisedText.MOUSESENSITIVITY + " : " + m_MouseSensitivityScroll.Value;
                        break;
                    case (PadInfo.PAD_TYPE.PAD_TYPE_LEGACY):
                        m_MouseSensitivityLabel.Text = LocalisedText.CONTROLLERSENSITIVITY + " : " + m_MouseSensitivityScroll.Value;
                        break;
                    case (PadInfo.PAD_TYPE.PAD_TYPE_XBOX):
                        m_MouseSensitivityLabel.Text = LocalisedText.CONTROLLERSENSITIVITY + " : " + m_MouseSensitivityScroll.Value;
                        break;
                }
            }


            m_ButtonReset.Text = LocalisedText.RestoreDefault;

            m_KeyCapsLabel.Text = LocalisedText.InputDisplayIcon;
            m_InvertLabel.Text = LocalisedText.InvertControls;
            m_ControlLayoutLabel.Text = LocalisedText.ControlLayout;
            m_VibrationCheck.Text = LocalisedText.EnabledVibration;
        }

        /// <summary>
        /// Collects the sesitivit, buton data from the updated Format
        /// </summary>
        private void CollectSaveData()
        {

            //Collect Sensitivity & Button Usage

            PadInfo pad = (PadInfo)m_ControllerDropDown.Items[m_ControllerDropDown.SelectedIndex];

            // Copies the on-screen state of the selected device into GlobalDefs. Keyboard: each
            // button's key and mouse button go into g_KeyboardConfig at its key-ID index, plus
            // m_MouseSensitivity. Xbox: only m_XboxSensitivity. Legacy: each button's press info
            // goes into the g_PadSaveData entry with the pad's product GUID; the slider handler
            // writes that pad's sensitivity instead. Like the tick, this needs a dropdown
            // selection.
            switch (pad.mPadType)
            {
                #region Keyboard Data
                case (PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD):
                {
                    for (int i = 0; i < (int)KeyCaps.InputDataKey.MAX_BUTTONS; i++)
                    {
                        foreach (ButtonConfig buttonConfig in m_ButtonList)
                        {
                            if (buttonConfig.mKeyID == (KeyCaps.InputDataKey)i)
                            {

                                GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i] = buttonConfig.mKeyboardKey;
                                GlobalDefs.g_KeyboardConfig.m_MouseButtons[i] = buttonConfig.mMouseButton;
                            }
                        }
                    } 

                    GlobalDefs.g_KeyboardConfig.m_MouseSensitivity = m_MouseSensitivity;
                    break;
                    }
                #endregion Keyboard Data
                #region Xbox Data
                case (PadInfo.PAD_TYPE.PAD_TYPE_XBOX):
                    // Xbox bindings are not edited on this form, so only the sensitivity is saved.
                    GlobalDefs.g_XboxSensitivity = m_XboxSensitivity;
                    break;
                #endregion Xbox Data
                #region Legacy Pad Data
                case (PadInfo.PAD_TYPE.PAD_TYPE_LEGACY):
                    //Write Controller Save Data
                        foreach (PadSaveData save in GlobalDefs.g_PadSaveData)
                        {
                            // Stops at the first entry with the pad's GUID; a pad without an entry
                            // saves nothing.
                            if (save.m_ProductGuid == pad.mProductGuid)
                            {
                                for (int i = 0; i < (int)KeyCaps.InputDataKey.MAX_BUTTONS; i++)
                                {
                                    foreach (ButtonConfig buttonConfig in m_ButtonList)
                                    {
                                        if (buttonConfig.mKeyID == (KeyCaps.InputDataKey)i)
                                        {
                                            save.m_KeyCofig[i].m_Index = buttonConfig.mPressInfo.m_Index;
                                            // The press type is cast between the two enums by
                                            // numeric value, the reverse of the cast in GetConfig.
                                            save.m_KeyCofig[i].m_Type = (sSavePressInfo.PressType)buttonConfig.mPressInfo.m_Type;
                                        }
                                    }


                                }
                                break;
                            }
                        }
                    break;
                #endregion Legacy Pad Data
            }

            GlobalDefs.g_GraphicsConfig.m_ControlLayout = 0;

            // Refreshes the captions, which also shows a new slider value in the sensitivity
            // label.
            SetFormText();
        }


        /// <summary>
        /// Switches the form to the newly selected device: lays out the controls, loads that
        /// device's bindings, and sets the slider range and value. An index of -1 occurs while
        /// Reset_Form clears and rebinds the list, and is ignored.
        /// </summary>
        private void m_ControllerDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_ControllerDropDown.SelectedIndex == -1) return;

            PadInfo pad = (PadInfo)m_ControllerDropDown.Items[m_ControllerDropDown.SelectedIndex];
            
            switch (pad.mPadType)
            {
                case (PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD):
                        #region Keyboard Device
                    FixLayout();

                    for (int i = 0; i < (int)KeyCaps.InputDataKey.MAX_BUTTONS; i++)
                    {
                        foreach (ButtonConfig buttonConfig in m_ButtonList)
                        {
                            if (buttonConfig.mKeyID == (KeyCaps.InputDataKey)i)
                            {
                                // Each entry is reset before the saved keyboard key and mouse
                                // button are copied in by key ID.
                                buttonConfig.Reset();

                                buttonConfig.mKeyboardKey = GlobalDefs.g_KeyboardConfig.m_KeyboardButtons[i];
                                buttonConfig.mMouseButton = GlobalDefs.g_KeyboardConfig.m_MouseButtons[i];

                                buttonConfig.ResetText();
                            }
                        }
                    }

                    // The range is set before Value so the saved sensitivity is checked against
                    // 1..1000. Coming from a pad, assigning 500 under the pad range 1..8 would
                    // throw.
                    m_MouseSensitivityScroll.Minimum = mouse_scroll_min;
                    m_MouseSensitivityScroll.Maximum = mouse_scroll_max;
                    m_MouseSensitivityScroll.SmallChange = scroll_small_change;
                    m_MouseSensitivity = GlobalDefs.g_KeyboardConfig.m_MouseSensitivity;
                    m_MouseSensitivityScroll.Value = m_MouseSensitivity;
                        break;
                        #endregion Keyboard Device

                case (PadInfo.PAD_TYPE.PAD_TYPE_XBOX):
                        #region Xbox Device
                        FixLayout();

                        // The pad range 1..8 is set first. A saved value outside it falls back to
                        // 4 instead of making the Value assignment throw. Example: a
                        // g_XboxSensitivity of 0 shows 4, while 6 shows 6.
                        m_MouseSensitivityScroll.Minimum = pad_scroll_min;
                        m_MouseSensitivityScroll.Maximum = pad_scroll_max;
                        m_MouseSensitivityScroll.SmallChange = pad_scroll_small_change;

                        if (GlobalDefs.g_XboxSensitivity < pad_scroll_min
                         || GlobalDefs.g_XboxSensitivity > pad_scroll_max)
                        {
                            m_MouseSensitivityScroll.Value = 4;
                        }
                        else
                        {
                            m_MouseSensitivityScroll.Value = GlobalDefs.g_XboxSensitivity;
                        }
                        break;
                        #endregion Xbox Device

                case (PadInfo.PAD_TYPE.PAD_TYPE_PS3):
                        #region PS3 Device
                        // For PS3 only the layout changes; the slider keeps its previous range and
                        // FixLayout hides it.
                        FixLayout();
                        break;
                        #endregion PS3 Device

                case (PadInfo.PAD_TYPE.PAD_TYPE_LEGACY):
                        #region Legacy Pad Device
                        FixLayout();
                        // The pad's saved bindings are loaded before the slider range changes.
                        GetConfig(pad.mProductGuid);

                        m_MouseSensitivityScroll.Minimum = pad_scroll_min;
                        m_MouseSensitivityScroll.Maximum = pad_scroll_max;
                        m_MouseSensitivityScroll.SmallChange = pad_scroll_small_change;

                        // Checks every slot for the pad's GUID with no break, so the last matching
                        // slot sets the value. With no match, the slider keeps its current value.
                        foreach (PadSaveData save in GlobalDefs.g_PadSaveData)
                        {
                            if (save.m_ProductGuid == pad.mProductGuid)
                            {
                                if (save.m_Sensitiviy < pad_scroll_min
                                 || save.m_Sensitiviy > pad_scroll_max)
                                {
                                    m_MouseSensitivityScroll.Value = 4;
                                }
                                else
                                {
                                    m_MouseSensitivityScroll.Value = save.m_Sensitiviy;
                                }
                            }
                        }
                        break;
                        #endregion Legacy Pad Device
            }
            SetFormText();
        }

        /// <summary>
        /// Shows, hides and positions controls for the selected device type. Keyboard and legacy
        /// pads get the editable binding buttons, with labels beside them at the designer
        /// positions. Xbox and PS3 hide the buttons and show gray caption labels at fixed positions
        /// over the picture box. Whatever the branch, the control-layout label and combo end up
        /// hidden and disabled.
        /// </summary>
        private void FixLayout()
        {
            PadInfo pad = (PadInfo)m_ControllerDropDown.Items[m_ControllerDropDown.SelectedIndex];


            switch (pad.mPadType)
            {
                #region Keyboard Device
                case (PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD):
                    //Show all the buttons and enable all the controls

                    foreach (ButtonConfig buttonConfig in m_ButtonList)
                    {
                        buttonConfig.mButtonHandle.Enabled = true;
                        buttonConfig.mButtonHandle.Show();
                    }

                    // Captions are rewritten before the labels are moved back next to the buttons.
                    SetFormText();

                    m_LabelA.BackColor = Color.Transparent;
                    m_LabelA.Location = new Point(132, 65);
                    m_LabelA.Show();
                    m_LabelB.BackColor = Color.Transparent;
                    m_LabelB.Location = new Point(132, 201);
                    m_LabelB.Show();
                    m_LabelX.BackColor = Color.Transparent;
                    m_LabelX.Location = new Point(132, 111);
                    m_LabelX.Show();
                    m_LabelY.BackColor = Color.Transparent;
                    m_LabelY.Location = new Point(132, 155);
                    m_LabelY.Show();
                    m_LabelLeft.BackColor = Color.Transparent;
                    m_LabelLeft.Location = new Point(510, 339);
                    m_LabelLeft.Show();
                    m_LabelRight.BackColor = Color.Transparent;
                    m_LabelRight.Location = new Point(510, 385);
                    m_LabelRight.Show();
                    m_LabelUp.BackColor = Color.Transparent;
                    m_LabelUp.Location = new Point(510, 247);
                    m_LabelUp.Show();
                    m_LabelDown.BackColor = Color.Transparent;
                    m_LabelDown.Location = new Point(510, 293);
                    m_LabelDown.Show();
                    m_LabelDLeft.BackColor = Color.Transparent;
                    m_LabelDLeft.Location = new Point(510, 155);
                    m_LabelDLeft.Show();
                    m_LabelDRight.BackColor = Color.Transparent;
                    m_LabelDRight.Location = new Point(510, 201);
                    m_LabelDRight.Show();
                    m_LabelDUp.BackColor = Color.Transparent;
                    m_LabelDUp.Location = new Point(510, 65);
                    m_LabelDUp.Show();
                    m_LabelDDown.BackColor = Color.Transparent;
                    m_LabelDDown.Location = new Point(510, 111);
                    m_LabelDDown.Show();
                    m_LabelRLeft.BackColor = Color.Transparent;
                    m_LabelRLeft.Location = new Point(510, 525);
                    m_LabelRLeft.Show();
                    m_LabelRRight.BackColor = Color.Transparent;
                    m_LabelRRight.Location = new Point(510, 571);
                    m_LabelRRight.Show();
                    m_LabelRUp.BackColor = Color.Transparent;
                    m_LabelRUp.Location = new Point(510, 431);
                    m_LabelRUp.Show();
                    m_LabelRDown.BackColor = Color.Transparent;
                    m_LabelRDown.Location = new Point(510, 479);
                    m_LabelRDown.Show();
                    m_LabelStart.BackColor = Color.Transparent;
                    m_LabelStart.Location = new Point(132, 247);
                    m_LabelStart.Show();
                    m_LabelSelect.BackColor = Color.Transparent;
                    m_LabelSelect.Location = new Point(132, 293);
                    m_LabelSelect.Show();
                    m_LabelRT.BackColor = Color.Transparent;
                    m_LabelRT.Location = new Point(132, 431);
                    m_LabelRT.Show();
                    m_LabelLT.BackColor = Color.Transparent;
                    m_LabelLT.Location = new Point(132, 479);
                    m_LabelLT.Show();
                    m_LabelRB.BackColor = Color.Transparent;
                    m_LabelRB.Location = new Point(132, 385);
                    m_LabelRB.Show();
                    m_LabelLB.BackColor = Color.Transparent;
                    m_LabelLB.Location = new Point(132, 339);
                    m_LabelLB.Show();

                    // For the keyboard, the option combos sit in the lower right and the slider
                    // sits under the binding buttons; the vibration box and the picture box are
                    // hidden.
                    m_KeyCapsLabel.Location = new Point(637, 602);
                    m_KeyCapsLabel.TextAlign = ContentAlignment.MiddleLeft;
                    m_KeyCapsCombo.Location = new Point(404, 605);

                    m_MouseSensitivityLabel.Show();
                    m_MouseSensitivityLabel.Location = new Point(27, 524);
                    m_MouseSensitivityScroll.Show();
                    m_MouseSensitivityScroll.Location = new Point(27, 550);

                    m_ControlLayoutLabel.Location = new Point(637, 656);
                    m_ControlLayoutLabel.TextAlign = ContentAlignment.MiddleLeft;
                    m_ControlLayoutCombo.Location = new Point(405, 656);

                    m_InvertLabel.Location = new Point(637, 629);
                    m_InvertLabel.TextAlign = ContentAlignment.MiddleLeft;
                    m_InvertCombo.Location = new Point(405, 629);

                    m_VibrationCheck.Visible = false;

                    m_PictureBox.Hide();
                    m_ButtonReset.Show();
                    m_ButtonReset.Enabled = true;
                    break;
                #endregion Keyboard Device
                #region Xbox Device
                case (PadInfo.PAD_TYPE.PAD_TYPE_XBOX):
                    //Hide the buttons and labels

                    //Show joy sensitivity instead of mouse sensitivity
                    m_MouseSensitivityLabel.Show();
                    // For the Xbox pad, the slider moves to the left under the option combos and
                    // acts as controller sensitivity; the dropdown handler sets its range after
                    // this call.
                    m_MouseSensitivityLabel.Location = new Point(3, 550);
                    m_MouseSensitivityScroll.Show();
                    m_MouseSensitivityScroll.Location = new Point(3, 576);

                    //Hide genric buttons
                    foreach (ButtonConfig buttonConfig in m_ButtonList)
                    {
                        // Xbox bindings cannot be edited here: the binding buttons are disabled
                        // and hidden, so no hover can start a capture.
                        buttonConfig.mButtonHandle.Enabled = false;
                        buttonConfig.mButtonHandle.Hide();
                    }

                    //Show static buttons
                    m_LabelA.Show();
                    m_LabelA.BackColor = Color.Gray;
                    m_LabelA.Location = new Point(525, 209);
                    m_LabelA.Size = new Size(240, 28);
                    m_LabelA.TextAlign = ContentAlignment.TopLeft;
                    m_LabelB.Show();
                    m_LabelB.BackColor = Color.Gray;
                    m_LabelB.Location = new Point(525, 174);
                    m_LabelB.Size = new Size(240, 28);
                    m_LabelB.TextAlign = ContentAlignment.TopLeft;
                    m_LabelX.Show();
                    m_LabelX.BackColor = Color.Gray;
                    m_LabelX.Location = new Point(525, 240);
                    m_LabelY.Show();
                    m_LabelY.BackColor = Color.Gray;
                    m_LabelY.Location = new Point(525, 155);
                    // One label from each direction group stays visible (Up, DUp, RUp), placed
                    // beside the controller picture with the other static captions.
                    m_LabelLeft.Hide();
                    m_LabelRight.Hide();
                    m_LabelDown.Hide();
                    m_LabelUp.Show();
                    m_LabelUp.BackColor = Color.Gray;
                    m_LabelUp.Location = new Point(40, 200);
                    m_LabelDLeft.Hide();
                    m_LabelDRight.Hide();
                    m_LabelDDown.Hide();
                    m_LabelDUp.Show();
                    m_LabelDUp.BackColor = Color.Gray;
                    m_LabelDUp.Location = new Point(40, 220);
                    m_LabelRLeft.Hide();
                    m_LabelRRight.Hide();
                    m_LabelRDown.Hide();
                    m_LabelRUp.Show();
                    m_LabelRUp.BackColor = Color.Gray;
                    m_LabelRUp.Location = new Point(525, 260);
                    m_LabelStart.Show();
                    m_LabelStart.BackColor = Color.Gray;
                    m_LabelStart.Location = new Point(40, 260);
                    m_LabelSelect.Show();
                    m_LabelSelect.BackColor = Color.Gray;
                    m_LabelSelect.Location = new Point(40, 240);
                    m_LabelRT.Show();
                    m_LabelRT.BackColor = Color.Gray;
                    m_LabelRT.Location = new Point(525, 115);
                    m_LabelLT.Show();
                    m_LabelLT.BackColor = Color.Gray;
                    m_LabelLT.Location = new Point(40, 115);
                    m_LabelRB.Show();
                    m_LabelRB.BackColor = Color.Gray;
                    m_LabelRB.Location = new Point(525, 135);
                    m_LabelLB.Show();
                    m_LabelLB.BackColor = Color.Gray;
                    m_LabelLB.Location = new Point(40, 135);

                    m_KeyCapsLabel.Location = new Point(3, 437);
                    m_KeyCapsLabel.TextAlign = ContentAlignment.MiddleLeft;
                    m_KeyCapsCombo.Location = new Point(3, 457);

                    m_InvertLabel.Location = new Point(3, 482);
                    m_InvertLabel.TextAlign = ContentAlignment.MiddleLeft;
                    m_InvertCombo.Location = new Point(3, 502);



                    m_ControlLayoutCombo.Visible = true;
                    m_ControlLayoutLabel.Visible = true;
                    m_ControlLayoutLabel.Location = new Point(3, 527);
                    m_ControlLayoutLabel.TextAlign = ContentAlignment.MiddleLeft;
                    m_ControlLayoutCombo.Location = new Point(3, 547);

                    m_VibrationCheck.Location = new Point(3, 527);
                    m_VibrationCheck.Visible = true;

                    m_ButtonReset.Hide();
                    m_ButtonReset.Enabled = false;

                    m_VibrationCheck.Visible = true;


                    m_PictureBox.Show();

                    // Only the Xbox branch sets the picture; the PS3 branch shows the picture box
                    // with whatever image it already holds.
                    m_PictureBox.Image = LocalisedText.m_XboxController;

                    break;
                #endregion Xbox Device

                #region PS3 Device
                case (PadInfo.PAD_TYPE.PAD_TYPE_PS3):
                    //Hide all the generic buttons
                    m_MouseSensitivityLabel.Hide();
                    // PS3 hides the slider entirely and shows the same static captions as Xbox,
                    // with Move and Look written directly on Up and RUp.
                    m_MouseSensitivityScroll.Hide();

                    //Hide genric buttons
                    foreach (ButtonConfig buttonConfig in m_ButtonList)
                    {
                        buttonConfig.mButtonHandle.Enabled = false;
                        buttonConfig.mButtonHandle.Hide();
                    }

                    //Show static buttons
                    m_LabelA.Show();
                    m_LabelA.BackColor = Color.Gray;
                    m_LabelA.Location = new Point(525, 209);
                    m_LabelA.Size = new Size(240, 28);
                    m_LabelA.TextAlign = ContentAlignment.TopLeft;
                    m_LabelB.Show();
                    m_LabelB.BackColor = Color.Gray;
                    m_LabelB.Location = new Point(525, 174);
                    m_LabelB.Size = new Size(240, 28);
                    m_LabelB.TextAlign = ContentAlignment.TopLeft;
                    m_LabelX.Show();
                    m_LabelX.BackColor = Color.Gray;
                    m_LabelX.Location = new Point(525, 240);
                    m_LabelY.Show();
                    m_LabelY.BackColor = Color.Gray;
                    m_LabelY.Location = new Point(525, 155);
                    m_LabelLeft.Hide();
                    m_LabelRight.Hide();
                    m_LabelDown.Hide();
                    m_LabelUp.Show();
                    m_LabelUp.BackColor = Color.Gray;
                    m_LabelUp.Location = new Point(40, 220);
                    m_LabelUp.Text = LocalisedText.Move;
                    m_LabelDLeft.Hide();
                    m_LabelDRight.Hide();
                    m_LabelDDown.Hide();
                    m_LabelDUp.Show();
                    m_LabelDUp.BackColor = Color.Gray;
                    m_LabelDUp.Location = new Point(40, 200);
                    m_LabelRLeft.Hide();
                    m_LabelRRight.Hide();
                    m_LabelRDown.Hide();
                    m_LabelRUp.Show();
                    m_LabelRUp.BackColor = Color.Gray;
                    m_LabelRUp.Location = new Point(525, 260);
                    m_LabelRUp.Text = LocalisedText.Look;
                    m_LabelStart.Show();
                    m_LabelStart.BackColor = Color.Gray;
                    m_LabelStart.Location = new Point(40, 260);
                    m_LabelSelect.Show();
                    m_LabelSelect.BackColor = Color.Gray;
                    m_LabelSelect.Location = new Point(40, 240);
                    m_LabelRT.Show();
                    m_LabelRT.BackColor = Color.Gray;
                    m_LabelRT.Location = new Point(525, 115);
                    m_LabelLT.Show();
                    m_LabelLT.BackColor = Color.Gray;
                    m_LabelLT.Location = new Point(40, 115);
                    m_LabelRB.Show();
                    m_LabelRB.BackColor = Color.Gray;
                    m_LabelRB.Location = new Point(525, 135);
                    m_LabelLB.Show();
                    m_LabelLB.BackColor = Color.Gray;
                    m_LabelLB.Location = new Point(40, 135);

                    m_ButtonReset.Hide();
                    m_ButtonReset.Enabled = false;

                    m_PictureBox.Show();
                    break;
                #endregion PS3 Device
                #region Standard PAD Device
                // Legacy pads reuse the keyboard arrangement of buttons and labels. The vibration
                // box is hidden and the key-caps label is aligned to the top.
                case (PadInfo.PAD_TYPE.PAD_TYPE_LEGACY):
                    //Show all the buttons and enable all the controls

                    SetFormText();

                    foreach (ButtonConfig buttonConfig in m_ButtonList)
                    {
                        buttonConfig.mButtonHandle.Enabled = true;
                        buttonConfig.mButtonHandle.Show();
                    }

                    m_LabelA.BackColor = Color.Transparent;
                    m_LabelA.Location = new Point(132, 65);
                    m_LabelA.Show();
                    m_LabelB.BackColor = Color.Transparent;
                    m_LabelB.Location = new Point(132, 201);
                    m_LabelB.Show();
                    m_LabelX.BackColor = Color.Transparent;
                    m_LabelX.Location = new Point(132, 111);
                    m_LabelX.Show();
                    m_LabelY.BackColor = Color.Transparent;
                    m_LabelY.Location = new Point(132, 155);
                    m_LabelY.Show();
                    m_LabelLeft.BackColor = Color.Transparent;
                    m_LabelLeft.Location = new Point(510, 339);
                    m_LabelLeft.Show();
                    m_LabelRight.BackColor = Color.Transparent;
                    m_LabelRight.Location = new Point(510, 385);
                    m_LabelRight.Show();
                    m_LabelUp.BackColor = Color.Transparent;
                    m_LabelUp.Location = new Point(510, 247);
                    m_LabelUp.Show();
                    m_LabelDown.BackColor = Color.Transparent;
                    m_LabelDown.Location = new Point(510, 293);
                    m_LabelDown.Show();
                    m_LabelDLeft.BackColor = Color.Transparent;
                    m_LabelDLeft.Location = new Point(510, 155);
                    m_LabelDLeft.Show();
                    m_LabelDRight.BackColor = Color.Transparent;
                    m_LabelDRight.Location = new Point(510, 201);
                    m_LabelDRight.Show();
                    m_LabelDUp.BackColor = Color.Transparent;
                    m_LabelDUp.Location = new Point(510, 65);
                    m_LabelDUp.Show();
                    m_LabelDDown.BackColor = Color.Transparent;
                    m_LabelDDown.Location = new Point(510, 111);
                    m_LabelDDown.Show();
                    m_LabelRLeft.BackColor = Color.Transparent;
                    m_LabelRLeft.Location = new Point(510, 525);
                    m_LabelRLeft.Show();
                    m_LabelRRight.BackColor = Color.Transparent;
                    m_LabelRRight.Location = new Point(510, 571);
                    m_LabelRRight.Show();
                    m_LabelRUp.BackColor = Color.Transparent;
                    m_LabelRUp.Location = new Point(510, 431);
                    m_LabelRUp.Show();
                    m_LabelRDown.BackColor = Color.Transparent;
                    m_LabelRDown.Location = new Point(510, 479);
                    m_LabelRDown.Show();
                    m_LabelStart.BackColor = Color.Transparent;
                    m_LabelStart.Location = new Point(132, 247);
                    m_LabelStart.Show();
                    m_LabelSelect.BackColor = Color.Transparent;
                    m_LabelSelect.Location = new Point(132, 293);
                    m_LabelSelect.Show();
                    m_LabelRT.BackColor = Color.Transparent;
                    m_LabelRT.Location = new Point(132, 431);
                    m_LabelRT.Show();
                    m_LabelLT.BackColor = Color.Transparent;
                    m_LabelLT.Location = new Point(132, 479);
                    m_LabelLT.Show();
                    m_LabelRB.BackColor = Color.Transparent;
                    m_LabelRB.Location = new Point(132, 385);
                    m_LabelRB.Show();
                    m_LabelLB.BackColor = Color.Transparent;
                    m_LabelLB.Location = new Point(132, 339);
                    m_LabelLB.Show();

                    m_ButtonReset.Show();
                    m_ButtonReset.Enabled = true;

                    m_PictureBox.Hide();

                    m_KeyCapsLabel.Location = new Point(637, 609);
                    m_KeyCapsLabel.TextAlign = ContentAlignment.TopLeft;
                    m_KeyCapsCombo.Location = new Point(404, 605);

                    m_ControlLayoutCombo.Visible = false;
                    m_ControlLayoutLabel.Visible = false;
                    m_VibrationCheck.Visible = false;

                    m_MouseSensitivityLabel.Show();
                    m_MouseSensitivityLabel.Location = new Point(27, 524);
                    m_MouseSensitivityScroll.Show();
                    m_MouseSensitivityScroll.Location = new Point(27, 550);

                    m_InvertLabel.Location = new Point(637, 629);
                    m_InvertLabel.TextAlign = ContentAlignment.MiddleLeft;
                    m_InvertCombo.Location = new Point(405, 629);
                    break;
                #endregion Standard PAD Device
            }
            // Runs after every branch, so the control-layout label and combo are hidden and
            // disabled whenever FixLayout returns.
            m_ControlLayoutLabel.Hide();
            m_ControlLayoutLabel.Enabled = false;
            m_ControlLayoutCombo.Hide();
            m_ControlLayoutCombo.Enabled = false;


        }


        #endregion Access Functions

        /// <summary>
        /// Wired to both ValueChanged and Scroll, so one drag step can run it twice; both runs
        /// store the same value. It stores the value in the field or save entry for the selected
        /// device type, then CollectSaveData copies it into GlobalDefs and refreshes the caption.
        /// It indexes the dropdown selection, so it needs a selected device.
        /// </summary>
        private void m_MouseSensitivity_Scroll(object sender, EventArgs e)
        {
            PadInfo pad = (PadInfo)m_ControllerDropDown.Items[m_ControllerDropDown.SelectedIndex];
            switch (pad.mPadType)
            {
                case (PadInfo.PAD_TYPE.PAD_TYPE_KEYBOARD):
                    m_MouseSensitivity = m_MouseSensitivityScroll.Value;
                    break;
                case (PadInfo.PAD_TYPE.PAD_TYPE_XBOX):
                    m_XboxSensitivity = m_MouseSensitivityScroll.Value;
                    break;
                case (PadInfo.PAD_TYPE.PAD_TYPE_LEGACY):

                    // A legacy pad's sensitivity is written straight into the first of the
                    // g_NumPadSaveData slots that has this pad's GUID.
                    for(int i = 0;i < GlobalDefs.g_NumPadSaveData;i++)
                    {
                        if (GlobalDefs.g_PadSaveData[i].m_ProductGuid == pad.mProductGuid)
                        {
                            GlobalDefs.g_PadSaveData[i].m_Sensitiviy = m_MouseSensitivityScroll.Value;
                            break;
                        }
                    }
                    break;
            }
            CollectSaveData();
        }

        /// <summary>
        /// FixLayout hides and disables the restore-defaults button for Xbox and PS3, so from the
        /// UI this reset reaches only the keyboard and legacy branches.
        /// </summary>
        private void m_ButtonReset_Click(object sender, EventArgs e)
        {
            ResetToDefault();
        }

        /// <summary>
        /// Subscribed in InitializeComponent. Deleting this empty handler also requires removing
        /// that subscription, or the designer file no longer compiles.
        /// </summary>
        private void m_LabelDRight_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same as m_LabelDRight_Click, for m_LabelDown.
        /// </summary>
        private void m_LabelDown_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stores the chosen index in g_GraphicsConfig unchanged, including -1 while Reset_Form
        /// clears the combo.
        /// </summary>
        private void m_KeyCapsCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalDefs.g_GraphicsConfig.m_InputDisplayIcon = m_KeyCapsCombo.SelectedIndex;
        }

        /// <summary>
        /// While a binding button is hovered, every key is marked as an input key, so Tab, the
        /// arrows and similar keys arrive as key events instead of moving focus. Once the pointer
        /// leaves, normal navigation returns.
        /// </summary>
        private void InputConfiguration_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (m_ActiveButton != null)
                e.IsInputKey = true;
        }

        /// <summary>
        /// 0 default, 1 invert X, 2 invert Y, 3 invert both, following the item order set in
        /// Reset_Form.
        /// </summary>
        private void m_InvertCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalDefs.g_GraphicsConfig.m_AxisInversion = m_InvertCombo.SelectedIndex;
        }

        /// <summary>
        /// Besides storing the layout, refreshes the captions so the Assault or Scout label set
        /// appears at once.
        /// </summary>
        private void m_ControlLayoutCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            GlobalDefs.g_GraphicsConfig.m_ControlLayout = m_ControlLayoutCombo.SelectedIndex;
            SetFormText();
        }

        private void m_VibrationCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as 1 or 0, the same encoding Reset_Form reads back from the system config
            // file.
            GlobalDefs.g_GraphicsConfig.m_Vibration = m_VibrationCheck.Checked ? 1 : 0;
        }

        /// <summary>
        /// Releases the keyboard wrapper that Reset_Form created and the keyboard branch of the
        /// tick polls.
        /// </summary>
        public void Shutdown()
        {
            BD_Keyboard.g_Keyboard.Shutdown();
        }
    }
}
