namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    using System.Collections.Specialized;
    using System.Windows.Forms;

    /// <summary>
    /// The CASS mailer data the Mailer Data button edits: one labelled text box per key, on the
    /// AddrScanOptions pattern (Values shared with the caller, LoadData, IsDirty, SaveChanges).
    /// </summary>
    public class MailerDataDialog : Elvizo.IXNEDEX.Controls.UserControl
    {
        private static readonly string[] Keys = { "MailerName", "MailerAddress", "MailerAddress2", "MailerAddress3", "MailerAddress4",
            "MailerCityLine", "ListProcessorName", "ListFileName", "ListFileNumber" };
        private static readonly string[] Labels = { "Mailer name:", "Mailer address:", "Mailer address 2:", "Mailer address 3:", "Mailer address 4:",
            "Mailer city line:", "List processor name:", "List file name:", "List file number:" };
        private readonly TextBox[] boxes = new TextBox[Keys.Length];
        private bool dirty;

        public MailerDataDialog()
        {
            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, RowCount = Keys.Length, Dock = DockStyle.Top, AutoSize = true };
            for (int i = 0; i < Keys.Length; i++)
            {
                table.Controls.Add(new Label { Text = Labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                this.boxes[i] = new TextBox { Name = Keys[i], Width = 260 };
                this.boxes[i].TextChanged += delegate { this.dirty = true; };
                table.Controls.Add(this.boxes[i], 1, i);
            }
            this.Controls.Add(table);
            this.Size = new System.Drawing.Size(420, 20 + 28 * Keys.Length);
        }

        internal NameValueCollection Values { get; set; }

        /// <summary>
        /// Not used: the texts are the same in every culture.
        /// </summary>
        internal System.Resources.ResourceManager ResourceManager { set { } }

        internal bool IsDirty
        {
            get { return this.dirty; }
        }

        /// <summary>
        /// Shows the stored keys; a key not stored shows an empty box.
        /// </summary>
        internal void LoadData()
        {
            for (int i = 0; i < Keys.Length; i++)
            {
                this.boxes[i].Text = this.Values[Keys[i]] ?? string.Empty;
            }
            this.dirty = false;
        }

        /// <summary>
        /// Writes every key, text as typed.
        /// </summary>
        internal void SaveChanges()
        {
            for (int i = 0; i < Keys.Length; i++)
            {
                this.Values[Keys[i]] = this.boxes[i].Text;
            }
        }
    }
}
