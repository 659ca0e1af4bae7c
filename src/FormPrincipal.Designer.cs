namespace SyncPlus
{
    partial class FormPrincipal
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrincipal));
            this.iconeNotificacao = new System.Windows.Forms.NotifyIcon(this.components);
            this.gID = new System.Windows.Forms.GroupBox();
            this.btn_ID = new System.Windows.Forms.Button();
            this.btnDesconectar = new System.Windows.Forms.Button();
            this.gStatus = new System.Windows.Forms.GroupBox();
            this.btn_Play = new System.Windows.Forms.Button();
            this.btn_Pause = new System.Windows.Forms.Button();
            this.progressoStatus = new System.Windows.Forms.ProgressBar();
            this.btnConsultar = new System.Windows.Forms.Button();
            this.gAtendimento = new System.Windows.Forms.GroupBox();
            this.btnAtendimento = new System.Windows.Forms.Button();
            this.gMensagem = new System.Windows.Forms.GroupBox();
            this.viewMensagem = new System.Windows.Forms.TextBox();
            this.gDefinicoes = new System.Windows.Forms.GroupBox();
            this.viewPath = new System.Windows.Forms.TextBox();
            this.label_arquivo = new System.Windows.Forms.Label();
            this.radioData1 = new System.Windows.Forms.RadioButton();
            this.radioData0 = new System.Windows.Forms.RadioButton();
            this.label_pasta = new System.Windows.Forms.Label();
            this.btnPath = new System.Windows.Forms.Button();
            this.btnAbrirPasta = new System.Windows.Forms.Button();
            this.img_Painel = new System.Windows.Forms.PictureBox();
            this.tooltip_semData = new System.Windows.Forms.ToolTip(this.components);
            this.tooltip_comData = new System.Windows.Forms.ToolTip(this.components);
            this.progressoConta = new System.Windows.Forms.ProgressBar();
            this.btnSitePlanos = new System.Windows.Forms.PictureBox();
            this.btn_personalizar_conteudo = new System.Windows.Forms.Button();
            this.btn_Registro = new System.Windows.Forms.Button();
            this.gConteudo = new System.Windows.Forms.GroupBox();
            this.btnHorario = new System.Windows.Forms.Button();
            this.gID.SuspendLayout();
            this.gStatus.SuspendLayout();
            this.gAtendimento.SuspendLayout();
            this.gMensagem.SuspendLayout();
            this.gDefinicoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_Painel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSitePlanos)).BeginInit();
            this.gConteudo.SuspendLayout();
            this.SuspendLayout();
            // 
            // iconeNotificacao
            // 
            this.iconeNotificacao.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.iconeNotificacao.BalloonTipText = "VelraZo Sync";
            this.iconeNotificacao.BalloonTipTitle = "Estamos aqui, trabalhando!";
            this.iconeNotificacao.Icon = ((System.Drawing.Icon)(resources.GetObject("iconeNotificacao.Icon")));
            this.iconeNotificacao.Text = "VelraZo Sync";
            this.iconeNotificacao.Visible = true;
            this.iconeNotificacao.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // gID
            // 
            this.gID.Controls.Add(this.btn_ID);
            this.gID.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.gID.Location = new System.Drawing.Point(9, 322);
            this.gID.Margin = new System.Windows.Forms.Padding(10);
            this.gID.Name = "gID";
            this.gID.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.gID.Size = new System.Drawing.Size(80, 65);
            this.gID.TabIndex = 1;
            this.gID.TabStop = false;
            this.gID.Text = "Meu ID";
            // 
            // btn_ID
            // 
            this.btn_ID.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btn_ID.Location = new System.Drawing.Point(10, 27);
            this.btn_ID.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btn_ID.Name = "btn_ID";
            this.btn_ID.Size = new System.Drawing.Size(60, 29);
            this.btn_ID.TabIndex = 4;
            this.btn_ID.Text = "#ID";
            this.btn_ID.UseVisualStyleBackColor = true;
            // 
            // btnDesconectar
            // 
            this.btnDesconectar.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnDesconectar.Location = new System.Drawing.Point(543, 27);
            this.btnDesconectar.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnDesconectar.Name = "btnDesconectar";
            this.btnDesconectar.Size = new System.Drawing.Size(60, 29);
            this.btnDesconectar.TabIndex = 2;
            this.btnDesconectar.Text = "Sair";
            this.btnDesconectar.UseVisualStyleBackColor = true;
            this.btnDesconectar.Click += new System.EventHandler(this.btnDesconectar_Click);
            // 
            // gStatus
            // 
            this.gStatus.Controls.Add(this.btn_Play);
            this.gStatus.Controls.Add(this.btn_Pause);
            this.gStatus.Controls.Add(this.progressoStatus);
            this.gStatus.Controls.Add(this.btnConsultar);
            this.gStatus.Controls.Add(this.btnDesconectar);
            this.gStatus.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.gStatus.Location = new System.Drawing.Point(9, 397);
            this.gStatus.Margin = new System.Windows.Forms.Padding(0);
            this.gStatus.Name = "gStatus";
            this.gStatus.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.gStatus.Size = new System.Drawing.Size(613, 65);
            this.gStatus.TabIndex = 1;
            this.gStatus.TabStop = false;
            this.gStatus.Text = "Status";
            // 
            // btn_Play
            // 
            this.btn_Play.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btn_Play.Image = global::SyncPlus.Properties.Resources.play_min;
            this.btn_Play.Location = new System.Drawing.Point(67, 27);
            this.btn_Play.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btn_Play.Name = "btn_Play";
            this.btn_Play.Size = new System.Drawing.Size(47, 29);
            this.btn_Play.TabIndex = 5;
            this.btn_Play.UseVisualStyleBackColor = true;
            this.btn_Play.Click += new System.EventHandler(this.btn_Play_Click);
            // 
            // btn_Pause
            // 
            this.btn_Pause.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btn_Pause.Image = global::SyncPlus.Properties.Resources.pause_min;
            this.btn_Pause.Location = new System.Drawing.Point(67, 27);
            this.btn_Pause.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btn_Pause.Name = "btn_Pause";
            this.btn_Pause.Size = new System.Drawing.Size(47, 29);
            this.btn_Pause.TabIndex = 4;
            this.btn_Pause.UseVisualStyleBackColor = true;
            this.btn_Pause.Click += new System.EventHandler(this.btn_Pause_Click);
            // 
            // progressoStatus
            // 
            this.progressoStatus.Location = new System.Drawing.Point(128, 27);
            this.progressoStatus.Name = "progressoStatus";
            this.progressoStatus.Size = new System.Drawing.Size(402, 29);
            this.progressoStatus.TabIndex = 3;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnConsultar.Image = global::SyncPlus.Properties.Resources.refresh_min;
            this.btnConsultar.Location = new System.Drawing.Point(10, 27);
            this.btnConsultar.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(47, 29);
            this.btnConsultar.TabIndex = 2;
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // gAtendimento
            // 
            this.gAtendimento.Controls.Add(this.btnAtendimento);
            this.gAtendimento.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.gAtendimento.Location = new System.Drawing.Point(99, 322);
            this.gAtendimento.Margin = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.gAtendimento.Name = "gAtendimento";
            this.gAtendimento.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.gAtendimento.Size = new System.Drawing.Size(130, 65);
            this.gAtendimento.TabIndex = 1;
            this.gAtendimento.TabStop = false;
            this.gAtendimento.Text = "Atendimento";
            // 
            // btnAtendimento
            // 
            this.btnAtendimento.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnAtendimento.Location = new System.Drawing.Point(10, 27);
            this.btnAtendimento.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnAtendimento.Name = "btnAtendimento";
            this.btnAtendimento.Size = new System.Drawing.Size(110, 29);
            this.btnAtendimento.TabIndex = 4;
            this.btnAtendimento.Text = "Pedir Suporte";
            this.btnAtendimento.UseVisualStyleBackColor = true;
            this.btnAtendimento.Click += new System.EventHandler(this.btnAtendimento_Click);
            // 
            // gMensagem
            // 
            this.gMensagem.Controls.Add(this.viewMensagem);
            this.gMensagem.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.gMensagem.Location = new System.Drawing.Point(239, 322);
            this.gMensagem.Margin = new System.Windows.Forms.Padding(0, 10, 10, 10);
            this.gMensagem.Name = "gMensagem";
            this.gMensagem.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.gMensagem.Size = new System.Drawing.Size(383, 65);
            this.gMensagem.TabIndex = 1;
            this.gMensagem.TabStop = false;
            this.gMensagem.Text = "Informações";
            // 
            // viewMensagem
            // 
            this.viewMensagem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.viewMensagem.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.viewMensagem.Location = new System.Drawing.Point(13, 30);
            this.viewMensagem.Name = "viewMensagem";
            this.viewMensagem.ReadOnly = true;
            this.viewMensagem.Size = new System.Drawing.Size(360, 17);
            this.viewMensagem.TabIndex = 0;
            // 
            // gDefinicoes
            // 
            this.gDefinicoes.Controls.Add(this.viewPath);
            this.gDefinicoes.Controls.Add(this.label_arquivo);
            this.gDefinicoes.Controls.Add(this.radioData1);
            this.gDefinicoes.Controls.Add(this.radioData0);
            this.gDefinicoes.Controls.Add(this.label_pasta);
            this.gDefinicoes.Controls.Add(this.btnPath);
            this.gDefinicoes.Controls.Add(this.btnAbrirPasta);
            this.gDefinicoes.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.gDefinicoes.Location = new System.Drawing.Point(9, 162);
            this.gDefinicoes.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this.gDefinicoes.Name = "gDefinicoes";
            this.gDefinicoes.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.gDefinicoes.Size = new System.Drawing.Size(350, 150);
            this.gDefinicoes.TabIndex = 1;
            this.gDefinicoes.TabStop = false;
            this.gDefinicoes.Text = "Definições";
            // 
            // viewPath
            // 
            this.viewPath.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.viewPath.Location = new System.Drawing.Point(10, 52);
            this.viewPath.Name = "viewPath";
            this.viewPath.Size = new System.Drawing.Size(245, 27);
            this.viewPath.TabIndex = 11;
            // 
            // label_arquivo
            // 
            this.label_arquivo.AutoSize = true;
            this.label_arquivo.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.label_arquivo.Location = new System.Drawing.Point(152, 95);
            this.label_arquivo.Margin = new System.Windows.Forms.Padding(0);
            this.label_arquivo.Name = "label_arquivo";
            this.label_arquivo.Size = new System.Drawing.Size(113, 17);
            this.label_arquivo.TabIndex = 10;
            this.label_arquivo.Text = "Nome do Arquivo";
            // 
            // radioData1
            // 
            this.radioData1.AutoSize = true;
            this.radioData1.Location = new System.Drawing.Point(252, 119);
            this.radioData1.Name = "radioData1";
            this.radioData1.Size = new System.Drawing.Size(87, 21);
            this.radioData1.TabIndex = 9;
            this.radioData1.Text = "Com Data";
            this.radioData1.UseVisualStyleBackColor = true;
            this.radioData1.Click += new System.EventHandler(this.radioData1_CheckedClick);
            this.radioData1.MouseHover += new System.EventHandler(this.radioData1_MouseHover);
            // 
            // radioData0
            // 
            this.radioData0.AutoSize = true;
            this.radioData0.Checked = true;
            this.radioData0.Location = new System.Drawing.Point(155, 119);
            this.radioData0.Name = "radioData0";
            this.radioData0.Size = new System.Drawing.Size(85, 21);
            this.radioData0.TabIndex = 8;
            this.radioData0.TabStop = true;
            this.radioData0.Text = "Sem Data";
            this.radioData0.UseVisualStyleBackColor = true;
            this.radioData0.Click += new System.EventHandler(this.radioData0_CheckedClick);
            this.radioData0.MouseHover += new System.EventHandler(this.radioData0_MouseHover);
            // 
            // label_pasta
            // 
            this.label_pasta.AutoSize = true;
            this.label_pasta.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.label_pasta.Location = new System.Drawing.Point(10, 31);
            this.label_pasta.Margin = new System.Windows.Forms.Padding(0);
            this.label_pasta.Name = "label_pasta";
            this.label_pasta.Size = new System.Drawing.Size(89, 17);
            this.label_pasta.TabIndex = 7;
            this.label_pasta.Text = "Pasta destino:";
            // 
            // btnPath
            // 
            this.btnPath.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnPath.Location = new System.Drawing.Point(260, 51);
            this.btnPath.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(80, 29);
            this.btnPath.TabIndex = 5;
            this.btnPath.Text = "Alterar";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // btnAbrirPasta
            // 
            this.btnAbrirPasta.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnAbrirPasta.Location = new System.Drawing.Point(10, 95);
            this.btnAbrirPasta.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnAbrirPasta.Name = "btnAbrirPasta";
            this.btnAbrirPasta.Size = new System.Drawing.Size(130, 45);
            this.btnAbrirPasta.TabIndex = 5;
            this.btnAbrirPasta.Text = "Abrir Pasta";
            this.btnAbrirPasta.UseVisualStyleBackColor = true;
            this.btnAbrirPasta.Click += new System.EventHandler(this.AbrirPasta);
            // 
            // img_Painel
            // 
            this.img_Painel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.img_Painel.Image = global::SyncPlus.Properties.Resources.painel;
            this.img_Painel.Location = new System.Drawing.Point(408, 271);
            this.img_Painel.Name = "img_Painel";
            this.img_Painel.Size = new System.Drawing.Size(169, 41);
            this.img_Painel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.img_Painel.TabIndex = 2;
            this.img_Painel.TabStop = false;
            this.img_Painel.Click += new System.EventHandler(this.img_Painel_Click);
            // 
            // progressoConta
            // 
            this.progressoConta.Location = new System.Drawing.Point(-1, 145);
            this.progressoConta.Margin = new System.Windows.Forms.Padding(0);
            this.progressoConta.Name = "progressoConta";
            this.progressoConta.Size = new System.Drawing.Size(634, 3);
            this.progressoConta.Step = 1;
            this.progressoConta.TabIndex = 5;
            this.progressoConta.Value = 100;
            // 
            // btnSitePlanos
            // 
            this.btnSitePlanos.Image = global::SyncPlus.Properties.Resources.banner2;
            this.btnSitePlanos.Location = new System.Drawing.Point(0, 0);
            this.btnSitePlanos.Margin = new System.Windows.Forms.Padding(0);
            this.btnSitePlanos.Name = "btnSitePlanos";
            this.btnSitePlanos.Size = new System.Drawing.Size(650, 145);
            this.btnSitePlanos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnSitePlanos.TabIndex = 6;
            this.btnSitePlanos.TabStop = false;
            this.btnSitePlanos.Click += new System.EventHandler(this.btnSitePlanos_Click);
            // 
            // btn_personalizar_conteudo
            // 
            this.btn_personalizar_conteudo.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btn_personalizar_conteudo.Location = new System.Drawing.Point(10, 25);
            this.btn_personalizar_conteudo.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.btn_personalizar_conteudo.Name = "btn_personalizar_conteudo";
            this.btn_personalizar_conteudo.Size = new System.Drawing.Size(160, 29);
            this.btn_personalizar_conteudo.TabIndex = 5;
            this.btn_personalizar_conteudo.Text = "Sincronização Seletiva";
            this.btn_personalizar_conteudo.UseVisualStyleBackColor = true;
            this.btn_personalizar_conteudo.Click += new System.EventHandler(this.btn_personalizar_conteudo_Click);
            // 
            // btn_Registro
            // 
            this.btn_Registro.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btn_Registro.Location = new System.Drawing.Point(10, 64);
            this.btn_Registro.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.btn_Registro.Name = "btn_Registro";
            this.btn_Registro.Size = new System.Drawing.Size(233, 29);
            this.btn_Registro.TabIndex = 5;
            this.btn_Registro.Text = "Visualizar Registros";
            this.btn_Registro.UseVisualStyleBackColor = true;
            this.btn_Registro.Click += new System.EventHandler(this.btn_Registro_Click);
            // 
            // gConteudo
            // 
            this.gConteudo.Controls.Add(this.btnHorario);
            this.gConteudo.Controls.Add(this.btn_Registro);
            this.gConteudo.Controls.Add(this.btn_personalizar_conteudo);
            this.gConteudo.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.gConteudo.Location = new System.Drawing.Point(369, 162);
            this.gConteudo.Margin = new System.Windows.Forms.Padding(0, 10, 10, 0);
            this.gConteudo.Name = "gConteudo";
            this.gConteudo.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.gConteudo.Size = new System.Drawing.Size(253, 105);
            this.gConteudo.TabIndex = 1;
            this.gConteudo.TabStop = false;
            this.gConteudo.Text = "Meu Conteúdo";
            // 
            // btnHorario
            // 
            this.btnHorario.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.btnHorario.Location = new System.Drawing.Point(180, 25);
            this.btnHorario.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);
            this.btnHorario.Name = "btnHorario";
            this.btnHorario.Size = new System.Drawing.Size(63, 29);
            this.btnHorario.TabIndex = 6;
            this.btnHorario.Text = "Horário";
            this.btnHorario.UseVisualStyleBackColor = true;
            this.btnHorario.Click += new System.EventHandler(this.btnHorario_Click);
            // 
            // FormPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 471);
            this.Controls.Add(this.btnSitePlanos);
            this.Controls.Add(this.progressoConta);
            this.Controls.Add(this.img_Painel);
            this.Controls.Add(this.gConteudo);
            this.Controls.Add(this.gDefinicoes);
            this.Controls.Add(this.gMensagem);
            this.Controls.Add(this.gAtendimento);
            this.Controls.Add(this.gID);
            this.Controls.Add(this.gStatus);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VelraZo Sync";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TelaConta_FormClosing);
            this.Load += new System.EventHandler(this.TelaConta_Load);
            this.Resize += new System.EventHandler(this.TelaConta_Resize);
            this.gID.ResumeLayout(false);
            this.gStatus.ResumeLayout(false);
            this.gAtendimento.ResumeLayout(false);
            this.gMensagem.ResumeLayout(false);
            this.gMensagem.PerformLayout();
            this.gDefinicoes.ResumeLayout(false);
            this.gDefinicoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_Painel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSitePlanos)).EndInit();
            this.gConteudo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.NotifyIcon iconeNotificacao;
        private System.Windows.Forms.GroupBox gID;
        private System.Windows.Forms.Button btnDesconectar;
        private System.Windows.Forms.GroupBox gStatus;
        private System.Windows.Forms.Button btnConsultar;
        private System.Windows.Forms.ProgressBar progressoStatus;
        private System.Windows.Forms.Button btn_ID;
        private System.Windows.Forms.GroupBox gAtendimento;
        private System.Windows.Forms.Button btnAtendimento;
        private System.Windows.Forms.GroupBox gMensagem;
        private System.Windows.Forms.GroupBox gDefinicoes;
        private System.Windows.Forms.PictureBox img_Painel;
        private System.Windows.Forms.Button btnAbrirPasta;
        private System.Windows.Forms.Button btnPath;
        private System.Windows.Forms.RadioButton radioData0;
        private System.Windows.Forms.Label label_pasta;
        private System.Windows.Forms.Label label_arquivo;
        private System.Windows.Forms.RadioButton radioData1;
        private System.Windows.Forms.ToolTip tooltip_semData;
        private System.Windows.Forms.ToolTip tooltip_comData;
        private System.Windows.Forms.ProgressBar progressoConta;
        private System.Windows.Forms.PictureBox btnSitePlanos;
        private System.Windows.Forms.TextBox viewMensagem;
        private System.Windows.Forms.Button btn_personalizar_conteudo;
        private System.Windows.Forms.Button btn_Registro;
        private System.Windows.Forms.GroupBox gConteudo;
        private System.Windows.Forms.Button btn_Pause;
        private System.Windows.Forms.TextBox viewPath;
        private System.Windows.Forms.Button btn_Play;
        private System.Windows.Forms.Button btnHorario;
    }
}
