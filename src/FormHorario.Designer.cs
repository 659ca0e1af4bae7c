namespace SyncPlus
{
    partial class FormHorario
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
            this.checkStatus = new System.Windows.Forms.CheckBox();
            this.checkH1 = new System.Windows.Forms.CheckBox();
            this.horaH1I = new System.Windows.Forms.DateTimePicker();
            this.horaH1F = new System.Windows.Forms.DateTimePicker();
            this.checkH2 = new System.Windows.Forms.CheckBox();
            this.horaH2I = new System.Windows.Forms.DateTimePicker();
            this.horaH2F = new System.Windows.Forms.DateTimePicker();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkStatus
            // 
            this.checkStatus.AutoSize = true;
            this.checkStatus.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.checkStatus.Location = new System.Drawing.Point(10, 10);
            this.checkStatus.Name = "checkStatus";
            this.checkStatus.Size = new System.Drawing.Size(260, 21);
            this.checkStatus.TabIndex = 1;
            this.checkStatus.Text = "Sincronizar apenas nos horários abaixo";
            this.checkStatus.UseVisualStyleBackColor = true;
            // 
            // checkH1
            // 
            this.checkH1.AutoSize = true;
            this.checkH1.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.checkH1.Location = new System.Drawing.Point(10, 45);
            this.checkH1.Name = "checkH1";
            this.checkH1.Size = new System.Drawing.Size(90, 21);
            this.checkH1.TabIndex = 2;
            this.checkH1.Text = "Horário 1";
            this.checkH1.UseVisualStyleBackColor = true;
            // 
            // horaH1I
            // 
            this.horaH1I.CustomFormat = "HH:mm";
            this.horaH1I.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.horaH1I.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.horaH1I.Location = new System.Drawing.Point(110, 43);
            this.horaH1I.Name = "horaH1I";
            this.horaH1I.ShowUpDown = true;
            this.horaH1I.Size = new System.Drawing.Size(80, 25);
            this.horaH1I.TabIndex = 3;
            // 
            // horaH1F
            // 
            this.horaH1F.CustomFormat = "HH:mm";
            this.horaH1F.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.horaH1F.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.horaH1F.Location = new System.Drawing.Point(200, 43);
            this.horaH1F.Name = "horaH1F";
            this.horaH1F.ShowUpDown = true;
            this.horaH1F.Size = new System.Drawing.Size(80, 25);
            this.horaH1F.TabIndex = 4;
            // 
            // checkH2
            // 
            this.checkH2.AutoSize = true;
            this.checkH2.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.checkH2.Location = new System.Drawing.Point(10, 80);
            this.checkH2.Name = "checkH2";
            this.checkH2.Size = new System.Drawing.Size(90, 21);
            this.checkH2.TabIndex = 5;
            this.checkH2.Text = "Horário 2";
            this.checkH2.UseVisualStyleBackColor = true;
            // 
            // horaH2I
            // 
            this.horaH2I.CustomFormat = "HH:mm";
            this.horaH2I.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.horaH2I.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.horaH2I.Location = new System.Drawing.Point(110, 78);
            this.horaH2I.Name = "horaH2I";
            this.horaH2I.ShowUpDown = true;
            this.horaH2I.Size = new System.Drawing.Size(80, 25);
            this.horaH2I.TabIndex = 6;
            // 
            // horaH2F
            // 
            this.horaH2F.CustomFormat = "HH:mm";
            this.horaH2F.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.horaH2F.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.horaH2F.Location = new System.Drawing.Point(200, 78);
            this.horaH2F.Name = "horaH2F";
            this.horaH2F.ShowUpDown = true;
            this.horaH2F.Size = new System.Drawing.Size(80, 25);
            this.horaH2F.TabIndex = 7;
            // 
            // btnSalvar
            // 
            this.btnSalvar.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnSalvar.Location = new System.Drawing.Point(190, 120);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(90, 29);
            this.btnSalvar.TabIndex = 8;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // FormHorario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 160);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.horaH2F);
            this.Controls.Add(this.horaH2I);
            this.Controls.Add(this.checkH2);
            this.Controls.Add(this.horaH1F);
            this.Controls.Add(this.horaH1I);
            this.Controls.Add(this.checkH1);
            this.Controls.Add(this.checkStatus);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::SyncPlus.Properties.Resources.icone1;
            this.MaximizeBox = false;
            this.Name = "FormHorario";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Horário";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox checkStatus;
        private System.Windows.Forms.CheckBox checkH1;
        private System.Windows.Forms.DateTimePicker horaH1I;
        private System.Windows.Forms.DateTimePicker horaH1F;
        private System.Windows.Forms.CheckBox checkH2;
        private System.Windows.Forms.DateTimePicker horaH2I;
        private System.Windows.Forms.DateTimePicker horaH2F;
        private System.Windows.Forms.Button btnSalvar;
    }
}
