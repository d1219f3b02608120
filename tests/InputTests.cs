/*
 * The tests open the Input page on the keyboard (device 0) or on the first pad in the devices file
 * (device 2). They hover one action's button and then produce a press: xdotool for keys and mouse
 * buttons, or a line in padpress.txt for the pad. The checks cover the text the hovered button
 * shows and the action the input was taken from. Those actions are left "Undefined", or restored
 * by the page's Reset button. The refusal cases check that the button keeps its old binding.
 */
using BinaryDomainConfiguration;
using System.Windows.Forms;
using Xunit;

namespace Configuration.Tests
{
    /// <summary>
    /// Rebinding on the Input page: hover an action's button, then press a key, a mouse button or
    /// a pad input on the X display and the stand-ins.
    /// </summary>
    public class InputTests
    {
        /// <summary>
        /// The device index follows the order of m_ControllerDropDown: 0 is Keyboard, and 2 is the
        /// first pad from the devices file.
        /// </summary>
        static MainForm StartOnInputPage(int device)
        {
            Harness.UseDevices(Harness.ExampleDevices);
            MainForm form = Harness.Start();
            // Tab index 2 is the Input page. Hover and Press only reach its buttons while that
            // page is shown.
            Harness.Find<TabControl>(form, "m_TabControl").SelectedIndex = 2;
            Harness.Find<ComboBox>(form, "m_ControllerDropDown").SelectedIndex = device;
            // A pause lets the page rebuild its buttons for the chosen device before a test reads
            // them.
            Harness.Pump(100);
            return form;
        }

        static string Shown(Control form, string buttonName)
        {
            return Harness.Find<Button>(form, buttonName).Text;
        }

        [Fact]
        public void KeyBindsTheHoveredActionAndMovesOffTheActionThatHeldIt()
        {
            using (MainForm form = StartOnInputPage(0))
            {
                Harness.Hover(Harness.Find<Button>(form, "m_ButtonA"));
                Harness.Press("key q");

                Assert.Equal("Q", Shown(form, "m_ButtonA"));
                // Y held Q by default, so binding Q to A leaves Y unbound.
                Assert.Equal("Undefined", Shown(form, "m_ButtonY"));

                Harness.Find<Button>(form, "m_ButtonReset").PerformClick();
                // Reset restores the defaults: A goes back to space, and Y takes Q back.
                Assert.Equal("space", Shown(form, "m_ButtonA"));
                Assert.Equal("Q", Shown(form, "m_ButtonY"));
            }
        }

        [Fact]
        public void EscapeAndReturnAreRefused()
        {
            using (MainForm form = StartOnInputPage(0))
            {
                Harness.Hover(Harness.Find<Button>(form, "m_ButtonX"));
                Harness.Press("key Escape");
                Harness.Press("key Return");
                // Neither Escape nor Return changes the binding, so X keeps its default E.
                Assert.Equal("E", Shown(form, "m_ButtonX"));

                Harness.Press("key r");
                Assert.Equal("R", Shown(form, "m_ButtonX"));
            }
        }

        [Fact]
        public void MouseButtonMovesToTheHoveredActionAndPressingItAgainUnbindsIt()
        {
            using (MainForm form = StartOnInputPage(0))
            {
                Harness.Hover(Harness.Find<Button>(form, "m_ButtonLB"));
                Harness.Press("mouse 2");

                // The key and the mouse button share one label separated by " / ". RB, which held
                // this mouse button, is cleared.
                Assert.Equal("Tab /  Mouse 3", Shown(form, "m_ButtonLB"));
                Assert.Equal("Undefined", Shown(form, "m_ButtonRB"));

                Harness.Press("mouse 2");
                // Pressing the same mouse button on the action that holds it removes only the
                // mouse part.
                Assert.Equal("Tab", Shown(form, "m_ButtonLB"));
            }
        }

        [Fact]
        public void PadButtonBindsTheHoveredActionAndMovesOffTheActionThatHeldIt()
        {
            using (MainForm form = StartOnInputPage(2))
            {
                // A pad seen for the first time is saved with the defaults that Reset shows.
                Assert.Equal("Button 6", Shown(form, "m_ButtonLT"));
                Assert.Equal("Button 7", Shown(form, "m_ButtonRT"));

                Harness.Hover(Harness.Find<Button>(form, "m_ButtonA"));
                // The press line is instance, kind and index: button 5 on pad instance 0.
                Harness.PadPress("0 button 5");

                Assert.Equal("Button 5", Shown(form, "m_ButtonA"));
                // RB held pad button 5 by default, so it is left unbound.
                Assert.Equal("Undefined", Shown(form, "m_ButtonRB"));

                Harness.Find<Button>(form, "m_ButtonReset").PerformClick();
                Assert.Equal("Button 2", Shown(form, "m_ButtonA"));
                Assert.Equal("Button 5", Shown(form, "m_ButtonRB"));
            }
        }

        [Fact]
        public void AxisBindsBothHalvesOfItsPairAndClearsThePairThatHeldIt()
        {
            using (MainForm form = StartOnInputPage(2))
            {
                Harness.Hover(Harness.Find<Button>(form, "m_ButtonUp"));
                // Axis 2 goes to both halves of the Up/Down pair, and the RLeft/RRight pair that
                // held it is cleared together.
                Harness.PadPress("0 axis 2");

                Assert.Equal("Axis 2", Shown(form, "m_ButtonUp"));
                Assert.Equal("Axis 2", Shown(form, "m_ButtonDown"));
                Assert.Equal("Undefined", Shown(form, "m_ButtonRLeft"));
                Assert.Equal("Undefined", Shown(form, "m_ButtonRRight"));

                // A face button takes no axis.
                Harness.Hover(Harness.Find<Button>(form, "m_ButtonX"));
                // X keeps Button 3 because a face button refuses an axis.
                Harness.PadPress("0 axis 1");
                Assert.Equal("Button 3", Shown(form, "m_ButtonX"));
            }
        }

        [Fact]
        public void PovIsRefusedOnAStickActionAndTakesItsDirectionFromTheDPad()
        {
            using (MainForm form = StartOnInputPage(2))
            {
                Harness.Hover(Harness.Find<Button>(form, "m_ButtonUp"));
                // Up keeps Axis 1 because a stick action refuses a POV.
                Harness.PadPress("0 pov 0");
                Assert.Equal("Axis 1", Shown(form, "m_ButtonUp"));

                Harness.Hover(Harness.Find<Button>(form, "m_ButtonDUp"));
                // A POV value of 9000 is shown as "POV Right" on DUp. DRight, which held that
                // direction, is cleared.
                Harness.PadPress("0 pov 9000");
                Assert.Equal("POV Right", Shown(form, "m_ButtonDUp"));
                Assert.Equal("Undefined", Shown(form, "m_ButtonDRight"));
            }
        }

        [Fact]
        public void APressOnAnotherPadIsNotBound()
        {
            using (MainForm form = StartOnInputPage(2))
            {
                Harness.Hover(Harness.Find<Button>(form, "m_ButtonA"));
                // The press comes from instance 1, not the chosen pad, so A keeps its default
                // Button 2.
                Harness.PadPress("1 button 5");

                Assert.Equal("Button 2", Shown(form, "m_ButtonA"));
            }
        }
    }
}
