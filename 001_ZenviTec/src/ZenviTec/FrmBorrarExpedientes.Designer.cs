namespace ZenviTec
{
    partial class FrmBorrarExpedientes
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
            // FrmBorrarExpedientes
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmBorrarExpedientes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BORRAR EXPEDIENTES";
            this.ResumeLayout(false);
        }
    }
}
