// Stand-in for the VelraZo Sync web service, which cannot be reached here. It answers the five
// URLs of Auth.cs (sync_setup, sync_login, sync_auth, sync_consulta, sync_download) on
// 127.0.0.1 with the fields that Auth.cs, Fix.cs and Arquivo.cs read. Sign-in is a plain
// stand-in: users come from usuarios.txt ("login;senha;id"); files and their MD5s from the
// folders under conteudo/ (each folder is a content); sessions, naming style and content choice
// are kept in memory while it runs.
// Usage: mono Servidor.exe <porta> <pasta de dados> <versão oferecida> <instalador>
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace SyncPlus.Stubs
{
    public class Servidor
    {
        public string Url;
        readonly string pasta, raiz, versao, instalador;
        readonly HttpListener ouvinte = new HttpListener();
        readonly Dictionary<string, string[]> sessoes = new Dictionary<string, string[]>();
        readonly Dictionary<string, int> estilos = new Dictionary<string, int>();
        readonly Dictionary<string, Dictionary<string, bool>> escolhas = new Dictionary<string, Dictionary<string, bool>>();

        public Servidor(int porta, string pasta, string versao, string instalador)
        {
            this.pasta = pasta;
            this.raiz = Path.GetFullPath(Path.Combine(pasta, "conteudo"));
            this.versao = versao;
            this.instalador = instalador;
            Url = "http://127.0.0.1:" + porta + "/";
            ouvinte.Prefixes.Add(Url);
        }

        static void Main(string[] args)
        {
            Servidor servidor = new Servidor(int.Parse(args[0]), args[1], args[2], args[3]);
            servidor.Iniciar();
            Console.WriteLine("Servidor stand-in: SYNCPLUS_URL_SETUP=" + servidor.Url + "sync_setup/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Iniciar()
        {
            ouvinte.Start();
            new Thread(() =>
            {
                while (ouvinte.IsListening)
                {
                    HttpListenerContext contexto;
                    try { contexto = ouvinte.GetContext(); } catch { return; }
                    try { Atender(contexto); } catch { contexto.Response.StatusCode = 500; }
                    contexto.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Parar()
        {
            ouvinte.Stop();
        }

        void Atender(HttpListenerContext contexto)
        {
            Dictionary<string, string> campos = LerCampos(contexto.Request);
            JObject resposta;

            switch (contexto.Request.Url.AbsolutePath.Trim('/'))
            {
                case "sync_setup": resposta = Setup(campos); break;
                case "sync_login": resposta = Login(campos); break;
                case "sync_auth": resposta = new JObject { { "status", Sessao(campos) != null } }; break;
                case "sync_consulta": resposta = Consulta(campos); break;
                case "sync_download": Download(contexto, campos); return;
                default: contexto.Response.StatusCode = 404; return;
            }

            Escrever(contexto, Encoding.UTF8.GetBytes(resposta.ToString()));
        }

        static Dictionary<string, string> LerCampos(HttpListenerRequest pedido)
        {
            Dictionary<string, string> campos = new Dictionary<string, string>();
            string corpo = new StreamReader(pedido.InputStream, Encoding.UTF8).ReadToEnd();
            foreach (string par in corpo.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] partes = par.Split(new[] { '=' }, 2);
                campos[Decodificar(partes[0])] = partes.Length > 1 ? Decodificar(partes[1]) : "";
            }
            return campos;
        }

        static string Decodificar(string texto)
        {
            return Uri.UnescapeDataString(texto.Replace('+', ' '));
        }

        static void Escrever(HttpListenerContext contexto, byte[] corpo)
        {
            contexto.Response.ContentLength64 = corpo.Length;
            contexto.Response.OutputStream.Write(corpo, 0, corpo.Length);
        }

        static string Campo(Dictionary<string, string> campos, string nome)
        {
            string valor;
            return campos.TryGetValue(nome, out valor) ? valor : "";
        }

        static JObject Mensagem(string icone, string titulo, string texto)
        {
            return new JObject { { "icone", icone }, { "titulo", titulo }, { "mensagem", texto } };
        }

        /// <summary>O id do usuário de uma sessão aberta, ou null.</summary>
        string Sessao(Dictionary<string, string> campos)
        {
            string[] sessao;
            if (sessoes.TryGetValue(Campo(campos, "sessao"), out sessao) && sessao[0] == Campo(campos, "usuario") && sessao[1] == Campo(campos, "chave"))
                return sessao[0];
            return null;
        }

        JObject Setup(Dictionary<string, string> campos)
        {
            string acao = Campo(campos, "acao");

            if (acao == "urls")
            {
                JObject urls = new JObject { { "status", true } };
                foreach (string nome in new[] { "Auth", "Login", "Setup", "Consulta", "Download" })
                {
                    urls["_url" + nome + "CF"] = Url + "sync_" + nome.ToLower() + "/";
                    urls["_url" + nome + "NCF"] = Url + "sync_" + nome.ToLower() + "/";
                }
                return urls;
            }

            if (acao == "update")
            {
                Version cliente;
                bool nova = !Version.TryParse(Campo(campos, "versao"), out cliente) || new Version(versao) > cliente;
                return new JObject { { "status", nova }, { "versao", versao } };
            }

            string id = Sessao(campos);
            if (id == null)
                return new JObject { { "status", false } };

            if (acao == "estilo")
                estilos[id] = int.Parse(Campo(campos, "estilo"));
            else if (acao == "conteudos")
                escolhas[id] = LerEscolha(JArray.Parse(Campo(campos, "conteudos")), "", new Dictionary<string, bool>());
            else
                return new JObject { { "status", false } };

            return new JObject { { "status", true } };
        }

        static Dictionary<string, bool> LerEscolha(JArray itens, string prefixo, Dictionary<string, bool> escolha)
        {
            foreach (JToken item in itens)
            {
                string caminho = prefixo + (string)item["path"];
                escolha[caminho] = (bool)item["status"];
                if (item["sub"] is JArray sub)
                    LerEscolha(sub, caminho + "\\", escolha);
            }
            return escolha;
        }

        JObject Login(Dictionary<string, string> campos)
        {
            if (Campo(campos, "logout") == "true")
            {
                sessoes.Remove(Campo(campos, "sessao"));
                return new JObject { { "status", true }, { "alerta", true }, { "mensagem", new JObject { { "icone", "info" }, { "titulo", "Até logo!" }, { "msg", "Sua sessão foi encerrada." } } } };
            }

            string senha = Campo(campos, "senha");
            string[] usuario = File.ReadAllLines(Path.Combine(pasta, "usuarios.txt"))
                .Where(linha => !linha.StartsWith("#"))
                .Select(linha => linha.Split(';'))
                .FirstOrDefault(u => u.Length == 3 && u[0] == Campo(campos, "usuario") && u[1] == senha && senha != "");

            if (usuario == null)
                return new JObject { { "status", false }, { "alerta", true }, { "mensagem", Mensagem("warning", "Acesso negado", "Usuário ou senha incorretos.") } };

            string sessao = Guid.NewGuid().ToString("N"), chave = Guid.NewGuid().ToString("N");
            sessoes[sessao] = new[] { usuario[2], chave };
            int estilo;
            estilos.TryGetValue(usuario[2], out estilo);

            return new JObject { { "status", true }, { "usuario", usuario[2] }, { "estilo", estilo }, { "chave", chave }, { "sessao", sessao } };
        }

        JObject Consulta(Dictionary<string, string> campos)
        {
            string id = Sessao(campos);
            if (id == null)
                return new JObject { { "status", false }, { "bloqueio", true }, { "mensagem", Mensagem("error", "Acesso bloqueado", "Sessão inválida ou encerrada. Entre novamente.") } };

            int estilo;
            estilos.TryGetValue(id, out estilo);
            Dictionary<string, bool> escolha;
            escolhas.TryGetValue(id, out escolha);

            JArray arquivos = new JArray();
            foreach (string arquivo in Directory.GetFiles(raiz, "*", SearchOption.AllDirectories).OrderBy(a => a))
            {
                string origem = arquivo.Substring(raiz.Length + 1).Replace('\\', '/');
                string pastaDestino = Path.GetDirectoryName(origem).Replace('/', '\\');
                string nome = Path.GetFileName(origem);
                string hash;
                using (MD5 md5 = MD5.Create())
                    hash = BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(arquivo))).Replace("-", "").ToLower();

                // Sem Data: os arquivos do dia. Com Data: até 3 dias, com a data no nome.
                IEnumerable<string> nomes = estilo == 1
                    ? Enumerable.Range(0, 3).Select(d => ComData(nome, DateTime.Today.AddDays(-d)))
                    : new[] { nome };

                foreach (string destino in nomes)
                    arquivos.Add(new JObject { { "origem", origem }, { "destino", pastaDestino + "\\" + destino }, { "hash", hash }, { "filesize", new FileInfo(arquivo).Length } });
            }

            return new JObject { { "status", true }, { "arquivos", arquivos }, { "conteudos", Arvore(raiz, "", escolha) }, { "aguardar", 10 } };
        }

        static string ComData(string nome, DateTime dia)
        {
            int posicao = nome.IndexOf(" _ ");
            return nome.Insert(posicao < 0 ? nome.Length - Path.GetExtension(nome).Length : posicao, " " + dia.ToString("dd-MM-yyyy"));
        }

        static JArray Arvore(string pasta, string prefixo, Dictionary<string, bool> escolha)
        {
            JArray itens = new JArray();
            foreach (string sub in Directory.GetDirectories(pasta).OrderBy(a => a))
            {
                string nome = Path.GetFileName(sub);
                bool status;
                if (escolha == null || !escolha.TryGetValue(prefixo + nome, out status))
                    status = true;
                itens.Add(new JObject { { "path", nome }, { "status", status }, { "sub", Arvore(sub, prefixo + nome + "\\", escolha) } });
            }
            return itens;
        }

        void Download(HttpListenerContext contexto, Dictionary<string, string> campos)
        {
            string arquivo = null;

            if (Campo(campos, "acao") == "update")
                arquivo = instalador;
            else if (Sessao(campos) != null)
                arquivo = Path.GetFullPath(Path.Combine(raiz, Campo(campos, "arquivo")));

            if (arquivo == null || !File.Exists(arquivo) || (arquivo != instalador && !arquivo.StartsWith(raiz + Path.DirectorySeparatorChar)))
            {
                contexto.Response.StatusCode = 404;
                return;
            }

            Escrever(contexto, File.ReadAllBytes(arquivo));
        }
    }
}
