using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SyvoRix.VS10X.EditorViewEnhancer {
    /// <summary>
    /// A small modal dialog with the extension's name and version, read as the About tab of
    /// FOptions reads it.
    /// </summary>
    public class FInfo : Form {
        private Label lblName;
        private Label lblVersion;
        private Button btnOK;

        public FInfo() {
            InitializeComponent();
            var v = Assembly.GetExecutingAssembly().GetName().Version;
            lblVersion.Text = string.Format("Version {0}.{1}", v.Major, v.Minor);
        }

        private void InitializeComponent() {
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            //
            // lblName
            //
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("Segoe UI", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new Point(18, 18);
            this.lblName.Name = "lblName";
            this.lblName.Text = "VS10x Editor View Enhancer";
            //
            // lblVersion
            //
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new Point(20, 52);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "Version";
            //
            // btnOK
            //
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(209, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(89, 25);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // FInfo
            //
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(310, 125);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FInfo";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "VS10x Editor View Enhancer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
