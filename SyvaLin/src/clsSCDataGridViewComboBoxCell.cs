/*
 * Combo box cell whose editing uses clsSCDataGridViewComboBoxEditingControl, so that control's key
 * filtering applies while the cell is edited.
 */
using System;
using System.Windows.Forms;

namespace SyvaLin
{
    class clsSCDataGridViewComboBoxCell : DataGridViewComboBoxCell
    {

        public override Type EditType
        {
            get
            {
                return typeof(clsSCDataGridViewComboBoxEditingControl);
            }
        }


    }
}
