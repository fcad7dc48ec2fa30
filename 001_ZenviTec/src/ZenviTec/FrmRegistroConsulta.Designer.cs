namespace ZenviTec
{
    partial class FrmRegistroConsulta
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
            // FrmRegistroConsulta
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "FrmRegistroConsulta";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "REGISTRO DE CONSULTA";
            this.ResumeLayout(false);
        }
    }
}
