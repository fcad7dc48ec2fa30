namespace ZenviTec
{
    partial class FrmCatalogoConsultorios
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
            // FrmCatalogoConsultorios
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmCatalogoConsultorios";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CATÁLOGO DE CONSULTORIOS";
            this.ResumeLayout(false);
        }
    }
}
