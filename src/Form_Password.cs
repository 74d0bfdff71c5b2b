using System;
using System.Windows.Forms;


namespace CMNetApp
{
    public partial class Form_Password : System.Windows.Forms.Form
    {
        /// <summary>
        /// The service password unlocks MAC editing and the log; the log password the log only.
        /// </summary>
        private const string ServicePassword = "factory";
        private const string LogPassword = "support";

        public Form_Password()
        {
            InitializeComponent();
        }

        private void bt_OK_Click(object sender, EventArgs e)
        {
            if (tb_Password.Text == ServicePassword)
            {
                this.DialogResult = DialogResult.OK;
            }
            else if (tb_Password.Text == LogPassword)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
        }
    }
}
