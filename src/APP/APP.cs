using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using SyncPlus.APP.classes;
using SyncPlus.APP.classes.interfaces;
using SyncPlus.APP.plugins;

namespace SyncPlus.APP
{
    /// <summary>
    /// 
    /// Motor de sincronização: processa a resposta da consulta, baixa os arquivos
    /// e mantém o ciclo automático de consultas
    /// 
    /// </summary>
    public static class APP
    {
        public static bool StatusAcesso = false;
        public static string _path;
        public static string _Pasta = "VelraZo Sync";
        public static int _ProximaConsulta = 10;
        public static int _totalArquivos = 0;
        public static int _totalArquivosAtual = 0;
        public static List<string> _listaSelecionados = new List<string>();

        // Controle do ciclo automático
        public static bool _pausado = false;
        public static bool _consultarAgora = false;
        public static int _passoEspera = 500;
        internal static bool _cicloAtivo = false;

        // Páginas do serviço
        public static string _urlSuporte = "https://sync.servidor.example/suporte/";
        public static string _urlPainel = "https://sync.servidor.example/painel/";
        public static string _urlPlanos = "https://sync.servidor.example/planos/";

        /// <summary>
        /// Adiciona o caminho de cada item marcado, em qualquer nível
        /// </summary>
        public static void GetSelecionadosList(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                    _listaSelecionados.Add(node.FullPath);

                GetSelecionadosList(node.Nodes);
            }
        }

        public static async Task ProcessarRespostaConsulta(dynamic resposta)
        {
            if (Fix.FixBloqueio(resposta))
            {
                Visual.AtualizarIcone("vermelho");
                Visual.UpdateMensagemConta(resposta.mensagem.titulo.ToString(), resposta.mensagem.mensagem.ToString());
                return;
            }

            if (Fix.FixAlerta(resposta))
            {
                Visual.UpdateMensagemConta(resposta.mensagem.titulo.ToString(), resposta.mensagem.mensagem.ToString());
                Mensagem.NotificarWindows(resposta.mensagem.titulo.ToString(), resposta.mensagem.mensagem.ToString(), resposta.mensagem.icone.ToString());
            }

            if (resposta.conteudos != null)
            {
                Data.SetConteudo(resposta.conteudos.ToString(Formatting.None));
                FormConteudo.CarregarLista(Data.conteudo.conteudo);
                _listaSelecionados = new List<string>();
                GetSelecionadosList(FormConteudo.lista.Nodes);
            }

            if (resposta.arquivos != null && _path != null)
            {
                List<Arquivo> arquivos = Fix.FixGetListArquivos(resposta.arquivos);
                bool falha = false;

                _totalArquivos = arquivos.Count;
                _totalArquivosAtual = 0;

                foreach (Arquivo arquivo in arquivos)
                {
                    _totalArquivosAtual++;
                    Visual.AtualizarProgressoLista(_totalArquivosAtual);

                    int separador = arquivo.destino.LastIndexOf('\\');
                    string pasta = separador < 0 ? null : arquivo.destino.Substring(0, separador);
                    if (pasta == null || !_listaSelecionados.Contains(pasta))
                        continue;

                    string filepath = _path + "\\" + arquivo.destino;

                    if (File.Exists(filepath) && Hash(filepath) == arquivo.hash.ToLower())
                        continue;

                    Visual.UpdateProgressStatus(100 * _totalArquivosAtual / _totalArquivos, "Baixando " + arquivo.destino);
                    Directory.CreateDirectory(_path + "\\" + pasta);

                    if (await Download.DownloadArquivoAsync(arquivo, filepath))
                    {
                        Data.AddRegistro("Arquivo atualizado: " + arquivo.destino);
                    }
                    else
                    {
                        falha = true;
                        Data.AddRegistro("Falha ao baixar arquivo: " + arquivo.destino);
                    }
                }

                Visual.AtualizarIcone(falha ? "amarelo" : "verde");
            }

            if (Fix.FixAguardar(resposta))
                _ProximaConsulta = (int)resposta.aguardar;
        }

        static string Hash(string filepath)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream arquivo = File.OpenRead(filepath))
            {
                return BitConverter.ToString(md5.ComputeHash(arquivo)).Replace("-", "").ToLower();
            }
        }

        /// <summary>
        /// Consulta e aguarda _ProximaConsulta minutos enquanto o usuário estiver conectado
        /// </summary>
        public static async Task ExecutarConsultasLoop()
        {
            // Um só ciclo: uma nova entrada apenas pede a consulta imediata ao ciclo em andamento.
            if (_cicloAtivo)
            {
                _consultarAgora = true;
                return;
            }

            _cicloAtivo = true;
            _pausado = false;
            Visual.ExibirPause();

            try
            {
                while (StatusAcesso)
                {
                    if (!_pausado)
                        await Auth.ConsultarArquivos();

                    DateTime proxima = DateTime.Now.AddMinutes(_ProximaConsulta);
                    _consultarAgora = false;

                    while (StatusAcesso && !_consultarAgora && DateTime.Now < proxima)
                        await Task.Delay(_passoEspera);
                }
            }
            finally
            {
                _cicloAtivo = false;
            }
        }

        public static void Pause()
        {
            _pausado = true;
            Visual.ExibirPlay();
        }

        public static void Play()
        {
            _pausado = false;
            _consultarAgora = true;
            Visual.ExibirPause();
        }

        public static void AlterarPasta()
        {
            using (FolderBrowserDialog dialogo = new FolderBrowserDialog())
            {
                if (dialogo.ShowDialog() == DialogResult.OK)
                {
                    Data.UpdatePath(dialogo.SelectedPath);
                    _path = dialogo.SelectedPath + "\\" + _Pasta;
                    Directory.CreateDirectory(_path);
                }
            }
        }

        public static void AbrirPasta()
        {
            if (!Directory.Exists(_path))
                Directory.CreateDirectory(_path);

            Process.Start("explorer.exe", Path.GetFullPath(_path));
        }

        public static void AbrirSiteSuporte()
        {
            Process.Start("explorer.exe", _urlSuporte);
        }

        public static void AbrirPainel()
        {
            Process.Start("explorer.exe", _urlPainel);
        }

        public static void AbrirSitePlanos()
        {
            Process.Start("explorer.exe", _urlPlanos);
        }

        public static void InstalarNovaVersao(string filepath)
        {
            Process.Start(new ProcessStartInfo(filepath) { UseShellExecute = false });
            Environment.Exit(Environment.ExitCode);
        }
    }
}
