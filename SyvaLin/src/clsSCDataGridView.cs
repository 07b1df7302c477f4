/*
 * Subclasses DataGridView to keep certain keys from driving the grid's default navigation: Left
 * and Right, Ctrl+Home and Ctrl+End, the numeric keypad digits 1–9, and keypad plus and minus.
 * IsInputKey claims the arrow keys and Ctrl+Home/End as input so they skip dialog-key handling.
 * ProcessDataGridViewKey then returns false for them instead of moving the current cell, while
 * OnKeyDown and ProcessDialogKey swallow the keypad keys. Ctrl state comes from GetKeyState in
 * IsInputKey and ProcessDialogKey, and from the event's Modifiers in the other two overrides.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SyvaLin
{
    class clsSCDataGridView : DataGridView
    {

        // Windows Messages
        private const int WM_CHAR = 0x0102;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;
        private const int WM_KEYUP = 0x0101;
        private const int WM_SYSKEYUP = 0x0105;

        // end 

        // Virtual Keys
        private const int VK_NUMPAD1 = 0x61;
        private const int VK_NUMPAD2 = 0x62;
        private const int VK_NUMPAD3 = 0x63;
        private const int VK_NUMPAD4 = 0x64;
        private const int VK_NUMPAD5 = 0x65;
        private const int VK_NUMPAD6 = 0x66;
        private const int VK_NUMPAD7 = 0x67;
        private const int VK_NUMPAD8 = 0x68;
        private const int VK_NUMPAD9 = 0x69;
        private const int VK_END = 0x23;
        private const int VK_HOME = 0x24;
        private const int VK_CONTROL = 0x11;
        private const int VK_ADD = 0x6B;
        private const int VK_SUBTRACT = 0x6D;

        // end 

        [DllImport("User32.dll")]
        public static extern short GetKeyState(int nVirtKey);


        /// <summary>
        /// Returning true makes WinForms treat the key as ordinary input, so it goes to the
        /// key-down path rather than dialog-key processing. Left and Right are always claimed; Home
        /// and End are claimed only while Ctrl is down.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            bool retVal = false;
            short ctrl = 0;

            // GetKeyState sets the high bit of its short result while the key is down, so a held
            // Ctrl reads negative (for example 0xFF80 is -128), which is why the tests below use
            // ctrl < 0.
            ctrl = GetKeyState(VK_CONTROL);
            // Masking with Keys.KeyCode drops modifier bits, so Shift+Left or Ctrl+Right still
            // match the arrow cases.
            switch (keyData & Keys.KeyCode)
            {

                case Keys.Left:
                    retVal = true;
                    break;
                case Keys.Right:
                    retVal = true;
                    break;
                case Keys.Home:

                    if (ctrl < 0)
                    {
                        retVal = true;
                    }
                    else
                    {
                        retVal = base.IsInputKey(keyData);
                    }
                    break;
                case Keys.End:
                    if (ctrl < 0)
                    {
                        retVal = true;
                    }
                    else
                    {
                        retVal = base.IsInputKey(keyData);
                    }
                    break;
                default:
                    retVal = base.IsInputKey(keyData);
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Returning false here leaves the key unprocessed by the grid, so Left, Right, Ctrl+Home
        /// and Ctrl+End do not move the current cell; every other key goes to the base handling.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            bool retVal = false;
            switch (e.KeyData & Keys.KeyCode)
            {

                case Keys.Home:
                    // Modifiers must equal Control exactly, so Ctrl+Shift+Home still reaches the
                    // base handling.
                    if (e.Modifiers == Keys.Control)
                    {
                        //skip
                    }
                    else
                    {
                        retVal = base.ProcessDataGridViewKey(e);
                    }

                    break;

                case Keys.End:
                    if (e.Modifiers == Keys.Control)
                    {
                        //skip
                    }
                    else
                    {
                        retVal = base.ProcessDataGridViewKey(e);
                    }

                    break;

                case Keys.Left:


                    break;
                case Keys.Right:


                    break;

                default:
                    retVal = base.ProcessDataGridViewKey(e);
                    break;
            }


            return retVal;

        }

        /// <summary>
        /// Handled is set before base.OnKeyDown runs, so the base and any KeyDown handlers already
        /// see keypad digits, keypad plus and minus, and Ctrl+Home/Ctrl+End as handled.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {

            switch (e.KeyCode)
            {

                case Keys.NumPad1:
                    e.Handled = true;
                    break;
                case Keys.NumPad2:
                    e.Handled = true;
                    break;
                case Keys.NumPad3:
                    e.Handled = true;
                    break;
                case Keys.NumPad4:
                    e.Handled = true;
                    break;
                case Keys.NumPad5:
                    e.Handled = true;
                    break;
                case Keys.NumPad6:
                    e.Handled = true;
                    break;
                case Keys.NumPad7:
                    e.Handled = true;
                    break;
                case Keys.NumPad8:
                    e.Handled = true;
                    break;
                case Keys.NumPad9:
                    e.Handled = true;
                    break;
                case Keys.Home:

                    if (e.Modifiers == Keys.Control)
                    {
                        e.Handled = true;
                    }
                    break;
                case Keys.End:
                    if (e.Modifiers == Keys.Control)
                    {
                        e.Handled = true;
                    }
                    break;

                case Keys.Add:
                    e.Handled = true;
                    break;
                case Keys.Subtract:
                    e.Handled = true;
                    break;
                // Multiply and Separator change nothing and reach the base like unlisted keys.
                case Keys.Multiply:


                    break;
                case Keys.Separator:


                    break;



            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// Returning true reports the key as processed without calling the base, so every key that
        /// sets doSkip gets no further dialog-key handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool doSkip = false;
            bool retVal = false;
            short ctrl = GetKeyState(VK_CONTROL);
            // Unlike the other overrides, the whole keyData is compared, modifiers included, so
            // each case matches only the bare key; Shift+NumPad1, for instance, falls through to
            // the base.
            switch (keyData )
            {

                case Keys.NumPad1:
                    doSkip = true;
                    break;
                case Keys.NumPad2:
                    doSkip = true;
                    break;
                case Keys.NumPad3:
                    doSkip = true;
                    break;
                case Keys.NumPad4:
                    doSkip = true;
                    break;
                case Keys.NumPad5:
                    doSkip = true;
                    break;
                case Keys.NumPad6:
                    doSkip = true;
                    break;
                case Keys.NumPad7:
                    doSkip = true;
                    break;
                case Keys.NumPad8:
                    doSkip = true;
                    break;
                case Keys.NumPad9:
                    doSkip = true;
                    break;
                case Keys.Home:

                    // Ctrl is read here from GetKeyState rather than from modifier bits in
                    // keyData.
                    if (ctrl < 0)
                    {
                        doSkip = true;
                    }
                    break;
                case Keys.End:
                    if (ctrl < 0)
                    {
                        doSkip = true;
                    }
                    break;

                case Keys.Add:
                    doSkip = true;
                    break;
                case Keys.Subtract:
                    doSkip = true;
                    break;
                case Keys.Multiply:

                    break;
                case Keys.Separator:

                    break;

            }

            if (doSkip)
            {

                retVal = true; // We skip processing here
            }
            else
            {
                retVal = base.ProcessDialogKey(keyData);
            }

            return retVal;

        }


    }
}
