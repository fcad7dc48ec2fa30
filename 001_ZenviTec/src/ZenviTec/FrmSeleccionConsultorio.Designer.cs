namespace ZenviTec
{
    partial class FrmSeleccionConsultorio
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
            // FrmSeleccionConsultorio
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmSeleccionConsultorio";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SELECCIÓN DE CONSULTORIO";
            this.ResumeLayout(false);
        }
    }
}
