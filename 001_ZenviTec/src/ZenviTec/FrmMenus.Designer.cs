namespace ZenviTec
{
    partial class FrmMenus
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
            // FrmMenus
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmMenus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MENÚS POR USUARIO";
            this.ResumeLayout(false);
        }
    }
}
