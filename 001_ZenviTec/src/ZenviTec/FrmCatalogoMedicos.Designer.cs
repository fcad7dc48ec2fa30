namespace ZenviTec
{
    partial class FrmCatalogoMedicos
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
            // FrmCatalogoMedicos
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmCatalogoMedicos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CATÁLOGO DE MÉDICOS";
            this.ResumeLayout(false);
        }
    }
}
