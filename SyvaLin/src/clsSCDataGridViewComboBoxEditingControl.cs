/*
 * Combo box editor for grid cells that decides which keys it keeps and which it leaves to the
 * grid. EditingControlWantsInputKey returns false for keypad digits 1–9, keypad plus and minus,
 * and for Home or End while Ctrl is down, so the editor does not claim them. Multiply, Separator
 * and all other keys get the base answer. IsInputChar and IsInputKey pass straight to the base.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SyvaLin
{
    class clsSCDataGridViewComboBoxEditingControl : DataGridViewComboBoxEditingControl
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
        /// A false result tells the grid the editor does not want the key, which leaves it to the
        /// grid's own key processing. The switch compares the whole keyData, so a case such as
        /// NumPad1 matches only when no modifier bits are set.
        /// </summary>
        public override bool EditingControlWantsInputKey(Keys keyData,
          bool dataGridViewWantsInputKey)
        {
            bool retVal = false;
            // A negative GetKeyState value means Ctrl is held down.
            short ctrl = GetKeyState(VK_CONTROL);
            switch (keyData)
            {

                case Keys.Home:
                    if (ctrl < 0 )
                    {
                        //skip
                    }
                    else
                    {
                        retVal = base.EditingControlWantsInputKey(keyData, dataGridViewWantsInputKey);
                    }
                    break;
                case Keys.End:
                    if (ctrl < 0 )
                    {
                        //skip
                    }
                    else
                    {
                        retVal = base.EditingControlWantsInputKey(keyData, dataGridViewWantsInputKey);
                    }
                    break;

                case Keys.Multiply:
                    retVal = base.EditingControlWantsInputKey(keyData, dataGridViewWantsInputKey);
                    break;
                case Keys.Separator:
                    retVal = base.EditingControlWantsInputKey(keyData, dataGridViewWantsInputKey);
                    break;




                // The keypad digit, Add and Subtract cases leave retVal at its initial false.
                case Keys.NumPad1:

                    break;
                case Keys.NumPad2:

                    break;
                case Keys.NumPad3:

                    break;
                case Keys.NumPad4:

                    break;
                case Keys.NumPad5:

                    break;
                case Keys.NumPad6:

                    break;
                case Keys.NumPad7:

                    break;
                case Keys.NumPad8:

                    break;
                case Keys.NumPad9:

                    break;

                case Keys.Add:


                    break;

                case Keys.Subtract:

                    break;

                default:
                    retVal = base.EditingControlWantsInputKey(keyData, dataGridViewWantsInputKey);
                    break;


            }

            return retVal;
        }

        /// <summary>
        /// Both overrides below only forward to the base and change no behavior.
        /// </summary>
        protected override bool IsInputChar(char charCode)
        {

            return base.IsInputChar(charCode);
        }
        protected override bool IsInputKey(Keys keyData)
        {
            return base.IsInputKey(keyData);
        }


    }
}
