namespace ZenviTec
{
    partial class FrmCatalogoConceptos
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
            // FrmCatalogoConceptos
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmCatalogoConceptos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CATÁLOGO DE CONCEPTOS";
            this.ResumeLayout(false);
        }
    }
}
