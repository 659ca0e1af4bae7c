namespace SyncPlus
{
    partial class FormRegistro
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
            this.gradeRegistros = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gradeRegistros)).BeginInit();
            this.SuspendLayout();
            // 
            // gradeRegistros
            // 
            this.gradeRegistros.AllowUserToAddRows = false;
            this.gradeRegistros.AllowUserToDeleteRows = false;
            this.gradeRegistros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gradeRegistros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gradeRegistros.Name = "gradeRegistros";
            this.gradeRegistros.ReadOnly = true;
            this.gradeRegistros.TabIndex = 0;
            // 
            // FormRegistro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.gradeRegistros);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Icon = global::SyncPlus.Properties.Resources.icone1;
            this.Name = "FormRegistro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visualizar Registros";
            ((System.ComponentModel.ISupportInitialize)(this.gradeRegistros)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gradeRegistros;
    }
}
