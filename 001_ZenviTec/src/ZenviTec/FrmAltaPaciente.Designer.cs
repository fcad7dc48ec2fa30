namespace ZenviTec
{
    partial class FrmAltaPaciente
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmAltaPaciente
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmAltaPaciente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ALTA DE PACIENTE";
            this.ResumeLayout(false);
        }
    }
}
