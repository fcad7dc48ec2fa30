namespace ZenviTec
{
    partial class FrmHistorialConsulta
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
            // FrmHistorialConsulta
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmHistorialConsulta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EXPEDIENTES";
            this.ResumeLayout(false);
        }
    }
}
