// Stand-in for the interop assemblies of the COM spot picker, PICKLISTFORSPOTSSOAPLib and
// PICKLISTLib: a small dialog listing the titles fetched from the Service1 web service at wsSite,
// with choose, skip and cancel. It creates no titles or classes.
using System;
using System.Data;
using System.Drawing;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;

namespace PICKLISTLib
{
    public enum StatusTypesEnum
    {
        StatusTypesEnum_Ok = 0,
        StatusTypesEnum_Cancel = 1,
        StatusTypesEnum_Skipped = 2
    }
}

namespace PICKLISTFORSPOTSSOAPLib
{
    using PICKLISTLib;

    public class SpotsInterfaceSoapClass
    {
        public string wsSite;
        public string wsUserName;
        public string wsPassword;
        public bool EnableTitleCreation;
        public bool ClassCreationRights;
        private DataTable titles;

        public void InitParameter(string userName, int parentHWnd)
        {
            titles = null;
        }

        /// <summary>
        /// Shows the titles with the given one selected; answers the chosen title's id, or the given
        /// id when skipped or cancelled.
        /// </summary>
        public int EditElement(int elementID, ref StatusTypesEnum status)
        {
            DataGridView grid = new DataGridView();
            grid.DataSource = Titles();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;

            Form dialog = new Form();
            dialog.Text = "Pick a title";
            dialog.ClientSize = new Size(480, 300);
            dialog.StartPosition = FormStartPosition.CenterScreen;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 34;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Controls.Add(Button("Cancel", DialogResult.Cancel));
            buttons.Controls.Add(Button("Skip", DialogResult.Ignore));
            buttons.Controls.Add(Button("Choose", DialogResult.OK));
            dialog.Controls.Add(grid);
            dialog.Controls.Add(buttons);
            dialog.Shown += delegate
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if ((int)row.Cells[0].Value == elementID)
                    {
                        grid.CurrentCell = row.Cells[0];
                    }
                }
            };

            DialogResult result = dialog.ShowDialog();
            status = result == DialogResult.OK ? StatusTypesEnum.StatusTypesEnum_Ok
                : result == DialogResult.Ignore ? StatusTypesEnum.StatusTypesEnum_Skipped : StatusTypesEnum.StatusTypesEnum_Cancel;
            int chosen = result == DialogResult.OK && grid.CurrentRow != null ? (int)grid.CurrentRow.Cells[0].Value : elementID;
            dialog.Dispose();
            return chosen;
        }

        /// <summary>Field 0 is the title's name, 1 its parent, 2 its class.</summary>
        public string GetElementFieldValue(int elementID, int field)
        {
            foreach (DataRow row in Titles().Rows)
            {
                if ((int)row["title_id"] == elementID)
                {
                    return (string)row[field + 1];
                }
            }
            return "";
        }

        private static Button Button(string text, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            return button;
        }

        private DataTable Titles()
        {
            if (titles == null)
            {
                TitlesService service = new TitlesService();
                service.Url = wsSite;
                titles = service.Get_Spot_Titles(wsUserName, wsPassword).Tables[0];
            }
            return titles;
        }
    }

    [WebServiceBinding(Name = "Service1Soap", Namespace = "http://tempuri.org/")]
    internal class TitlesService : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/Get_Spot_Titles")]
        public DataSet Get_Spot_Titles(string username, string password)
        {
            return (DataSet)this.Invoke("Get_Spot_Titles", new object[] { username, password })[0];
        }
    }
}
