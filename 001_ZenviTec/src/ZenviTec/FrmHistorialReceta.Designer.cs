namespace ZenviTec
{
    partial class FrmHistorialReceta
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
            // FrmHistorialReceta
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmHistorialReceta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RECETAS";
            this.ResumeLayout(false);
        }
    }
}
