namespace ZenviTec
{
    partial class FrmReportes2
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
            this.axViewPro1 = new AxVIEWPR32Lib.AxViewPro();
            this.SuspendLayout();
            // 
            // axViewPro1
            // 
            this.axViewPro1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axViewPro1.Name = "axViewPro1";
            this.axViewPro1.TabIndex = 0;
            // 
            // FrmReportes2
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.axViewPro1);
            this.Name = "FrmReportes2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "REPORTES DE CONSULTORIO";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmReportes2_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmReportes2_KeyDown);
            this.ResumeLayout(false);
        }

        private AxVIEWPR32Lib.AxViewPro axViewPro1;
    }
}
