namespace IxreBex
{
    partial class FrmDespleiga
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
            this.tvIngredientes = new System.Windows.Forms.TreeView();
            this.btnCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tvIngredientes
            // 
            this.tvIngredientes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tvIngredientes.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.tvIngredientes.Location = new System.Drawing.Point(12, 12);
            this.tvIngredientes.Name = "tvIngredientes";
            this.tvIngredientes.Size = new System.Drawing.Size(410, 300);
            this.tvIngredientes.TabIndex = 0;
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.Location = new System.Drawing.Point(322, 322);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(100, 30);
            this.btnCerrar.TabIndex = 1;
            this.btnCerrar.Text = "Cerrar";
            this.btnCerrar.UseVisualStyleBackColor = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // FrmDespleiga
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(434, 361);
            this.Controls.Add(this.btnCerrar);
            this.Controls.Add(this.tvIngredientes);
            this.Name = "FrmDespleiga";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modificadores";
            this.Load += new System.EventHandler(this.FrmDespleiga_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView tvIngredientes;
        private System.Windows.Forms.Button btnCerrar;
    }
}
