namespace ZenviTec
{
    partial class FrmCatalogoServiciosMedicos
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
            // FrmCatalogoServiciosMedicos
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmCatalogoServiciosMedicos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CATÁLOGO DE SERVICIOS MÉDICOS";
            this.ResumeLayout(false);
        }
    }
}
