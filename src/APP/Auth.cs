/*
 * Authenticates the desktop user against remote web services and drives the login, account and
 * update screens from the replies. Every request is a form-encoded POST through one shared
 * HttpClient, first to a primary URL and, only when that post throws, to its paired fallback URL;
 * LoaderUrls can replace both URLs of each pair from the setup service. Replies are parsed into
 * the shared dynamic resposta, which each call overwrites. Startup runs Check, which loads URLs,
 * then either validates the stored session or shows login, and finally starts the update check
 * without awaiting it. ConsultarArquivos gates periodic syncs by configured time windows and a
 * reentry flag.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using SyncPlus.APP.classes;
using SyncPlus.APP.classes.interfaces;
using SyncPlus.APP.plugins;
using System.Windows.Forms;
using System.Reflection;

namespace SyncPlus.APP
{
    /// <summary>
    /// 
    /// Classe para métodos de autenticação de usuário via Web Service
    /// Faz autenticação e processa dados locais para o sistema
    /// 
    /// </summary>
    public static class Auth
    {
        /// <summary>
        /// Last parsed server reply, shared by every method here; each request overwrites it, so
        /// read it right after the call that set it. CheckAuth, Login and Logout set it to null
        /// when a reply fails to parse.
        /// </summary>
        public static dynamic resposta;
        public static bool logado = false;
        /// <summary>
        /// Stored user record, read once when the class is first used; GravarLogin and
        /// ConsultarArquivos reload it, and CheckAuth, SetEstilo and SetConteudo read its fields
        /// without a null check, so they need a stored user.
        /// </summary>
        public static Acesso acesso = Data.getUsuario();
        public static Conteudo conteudo = Data.getConteudo();
        public static Horarios horario = Data.getHorarios();
        /// <summary>
        /// One client is shared by all requests, so its settings apply to every endpoint.
        /// </summary>
        public static HttpClient browser = new HttpClient();

        // URL para conexão com web services
        public static string _urlAuthCF = "https://sync.servidor.example/!/sync_auth/";
        /// <summary>
        /// Each endpoint has a CF and an NCF address; the NCF one is posted to only when the post
        /// to the CF one throws, for example on a connection failure, not on an HTTP error status.
        /// </summary>
        public static string _urlAuthNCF = "https://crm.servidor.example/!/sync_auth/";
        public static string _urlLoginCF = "https://sync.servidor.example/!/sync_login/";
        public static string _urlLoginNCF = "https://crm.servidor.example/!/sync_login/";
        /// <summary>
        /// The SYNCPLUS_URL_SETUP environment variable can override this setup URL; when it is
        /// unset the literal is used. It is the first address LoaderUrls contacts, so it decides
        /// where all the other URLs come from.
        /// </summary>
        public static string _urlSetupCF = Environment.GetEnvironmentVariable("SYNCPLUS_URL_SETUP") ?? "https://sync.servidor.example/!/sync_setup/";
        public static string _urlSetupNCF = "https://crm.servidor.example/!/sync_setup/";
        public static string _urlConsultaCF = "https://sync.servidor.example/!/sync_consulta/";
        public static string _urlConsultaNCF = "https://crm.servidor.example/!/sync_consulta/";
        public static string _urlDownloadCF = "https://sync.servidor.example/!/sync_download/";
        public static string _urlDownloadNCF = "https://crm.servidor.example/!/sync_download/";

        // Variaveis de controle de sincronização
        public static bool _consultando = false;
        /// <summary>
        /// Counts overlapping ConsultarArquivos calls refused while _consultando is set; see the
        /// trace there.
        /// </summary>
        public static int _consultando_try = 1;

        /// <summary>
        /// 
        /// Verificação de usuario logado
        /// 
        /// </summary>
        public static async Task Check()
        {
            Visual.setProgressoLoader(25);
            await LoaderUrls();
            Visual.setProgressoLoader(50);
            // The null check runs first so status is never read on a missing record; only status 1
            // counts as logged in, and any other value goes to the login screen.
            if (acesso != null && acesso?.status == 1)
            {
                // Confirma a sessão com o servidor antes da tela de conta
                await CheckAuth();
            }
            else
            {
                // Redireciona para tela de login
                APP.StatusAcesso = false;
                Visual.setProgressoLoader(100);
                Visual.exibirLogin();
            }

            // Not awaited, since CheckUpdate is async void: Check returns while the update request
            // may still be running, after the login or account screen is already shown.
            CheckUpdate();
        }

        public async static Task LoaderUrls()
        {
            try
            {
                // Asks the setup service for the current endpoint list with acao=urls.
                var _post = new Dictionary<string, string>
                {
                   { "acao", "urls" }
                };

                var post = new FormUrlEncodedContent(_post);

                HttpResponseMessage response = null;

                try
                {
                    response = await browser.PostAsync(_urlSetupCF, post);
                }
                catch
                {

                    response = await browser.PostAsync(_urlSetupNCF, post);

                }


                // If both posts throw, or the body is not valid JSON, the outer catch swallows the
                // error and every URL keeps its current value.
                string jsonString = await response?.Content?.ReadAsStringAsync();

                resposta = JObject.Parse(jsonString);

                // Each URL is replaced only when Fix.StringUrl accepts the returned value, so one
                // reply can update some pairs and leave the rest unchanged.
                if (Fix.FixStatus(resposta))
                {
                    if (Fix.StringUrl(resposta?._urlAuthCF))
                        _urlAuthCF = resposta._urlAuthCF;

                    if (Fix.StringUrl(resposta?._urlAuthNCF))
                        _urlAuthNCF = resposta._urlAuthNCF;


                    if (Fix.StringUrl(resposta?._urlLoginCF))
                        _urlLoginCF = resposta._urlLoginCF;

                    if (Fix.StringUrl(resposta?._urlLoginNCF))
                        _urlLoginNCF = resposta._urlLoginNCF;


                    // Replacing _urlSetupCF here changes where the next LoaderUrls, CheckUpdate,
                    // SetEstilo and SetConteudo calls post.
                    if (Fix.StringUrl(resposta?._urlSetupCF))
                        _urlSetupCF = resposta._urlSetupCF;

                    if (Fix.StringUrl(resposta?._urlSetupNCF))
                        _urlSetupNCF = resposta._urlSetupNCF;


                    if (Fix.StringUrl(resposta?._urlConsultaCF))
                        _urlConsultaCF = resposta._urlConsultaCF;

                    if (Fix.StringUrl(resposta?._urlConsultaNCF))
                        _urlConsultaNCF = resposta._urlConsultaNCF;


                    if (Fix.StringUrl(resposta?._urlDownloadCF))
                        _urlDownloadCF = resposta._urlDownloadCF;

                    if (Fix.StringUrl(resposta?._urlDownloadNCF))
                        _urlDownloadNCF = resposta._urlDownloadNCF;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Being async void, callers cannot await it, and the catch below swallows all errors. When
        /// verify is true, an up-to-date result is also reported in a dialog, not only in the
        /// status bar.
        /// </summary>
        internal async static void CheckUpdate(bool verify = false)
        {
            try
            {
                Visual.UpdateProgressStatus(0, "Verificando atualizações do VelraZo Sync");

                // Sends the running assembly version so the setup service can compare it with the
                // newest one.
                var _post = new Dictionary<string, string>
                    {
                       { "acao", "update" },
                       { "versao", Assembly.GetExecutingAssembly().GetName().Version.ToString() },
                    };

                var post = new FormUrlEncodedContent(_post);

                Visual.UpdateProgressStatus(20, "Verificando atualizações do VelraZo Sync");

                HttpResponseMessage response = null;

                try
                {
                    response = await browser.PostAsync(_urlSetupCF, post);
                }
                catch
                {

                    response = await browser.PostAsync(_urlSetupNCF, post);

                }

                Visual.UpdateProgressStatus(50, "Verificando atualizações do VelraZo Sync");

                string jsonString = await response?.Content?.ReadAsStringAsync();

                dynamic respostaupdate = JObject.Parse(jsonString);

                Visual.UpdateProgressStatus(70, "Verificando atualizações do VelraZo Sync");

                // A passing status here means an update is available; the user is asked before
                // anything is downloaded, and choosing No leaves the progress at 70 with no
                // further message.
                if (Fix.FixStatus(respostaupdate) == true)
                {
                    DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Existe uma nova versão do VelraZo Sync a ser instalada.\nDeseja realizar o download e instalação da nova versão agora?", "Atualização Pendente", System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        Visual.UpdateProgressStatus(70, "Preparando download da nova versão do VelraZo Sync");
                        // The installer name embeds the version string from the reply and the file
                        // goes in the temp folder, e.g. versao 2.1.0 gives "VelraZo Sync
                        // 2.1.0.exe" there.
                        string filename = "VelraZo Sync " + respostaupdate.versao.ToString() + ".exe";
                        string filepath = Path.Combine(Path.GetTempPath(), filename);

                        // Download.DownloadUpdateAsync receives the whole reply; only a true
                        // result hands the file to APP.InstalarNovaVersao.
                        bool download = await Download.DownloadUpdateAsync(respostaupdate, filepath);

                        if (download)
                        {
                            APP.InstalarNovaVersao(filepath);
                        }
                        else
                        {
                            Mensagem.Alerta("info", "Falha ao baixar atualização", "Não foi possível concluir o download da nova versão do VelraZo Sync.\nTentaremos novamente mais tarde.");
                        }
                    }
                }
                else
                {
                    if (verify)
                        Mensagem.Alerta("info", "Seu sincronizador está atualizado.", "Que legal!.\nSeu VelraZo Sync está atualizado!");

                    Visual.UpdateProgressStatus(100, "Que legal! Seu VelraZo Sync está atualizado!");
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// 
        /// Verificação de usuario com web service para retorno
        /// de status e controle do sistema
        /// 
        /// </summary>
        public async static Task CheckAuth()
        {
            // Precondition: acesso is not null, as Check ensures before calling; its usuario,
            // sessao and chave are resent so the server can confirm the stored session.
            Visual.setProgressoLoader(70);

            // Monta dados para autenticação
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            var _post = new Dictionary<string, string>
                {
                   { "versao", version },
                   { "usuario", acesso.usuario.ToString() },
                   { "sessao", acesso.sessao.ToString() },
                   { "chave", acesso.chave.ToString() },
                   { "dispositivo", Device.dispositivo }
                };

            var post = new FormUrlEncodedContent(_post);

            Visual.setProgressoLoader(75);

            HttpResponseMessage response = null;

            try
            {
                response = await browser.PostAsync(_urlAuthCF, post);
            }
            catch
            {

                response = await browser.PostAsync(_urlAuthNCF, post);

            }

            // Unlike LoaderUrls, nothing here catches a failure of both posts, so that exception
            // propagates out of CheckAuth to its caller.
            string jsonString = await response?.Content?.ReadAsStringAsync();

            Visual.setProgressoLoader(85);

            try
            {
                // A parse failure sets resposta to null and notifies the user; the check below
                // then treats it as a refused session.
                resposta = JObject.Parse(jsonString);
            }
            catch (Exception)
            {
                resposta = null;
                Mensagem.NotificarWindows("O aplicativo não foi capaz de se conectar ao servidor.\nA aplicação será fechada e você pode abrir novamente em instantes, se o erro persistir entre em contato conosco.", "Oops, houve um erro", "warning");
                
            }
            Visual.setProgressoLoader(100);

            // Only a status equal to true opens the account screen; anything else, including a
            // null reply, clears the local login through LogoutLocal and shows the login screen.
            if (resposta?.status == true)
            {
                APP.StatusAcesso = true;
                Visual.exibirConta();
            }
            else
            {
                APP.StatusAcesso = false;
                LogoutLocal();
                Visual.exibirLogin();
            }
        }

        /// <summary>
        /// 
        /// Login do usuário
        /// 
        /// </summary>
        public async static Task Login(string usuario, string senha)
        {
            Visual.setProgressoLogin(0);

            // Monta dados para login
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            Visual.setProgressoLogin(20);

            string desktop = Device.getWindows();

            Visual.setProgressoLogin(45);

            // Uses the typed user name and password instead of the stored session; GravarLogin
            // later receives this same dictionary.
            var _post = new Dictionary<string, string>
                {
                   { "versao", version },
                   { "usuario", usuario },
                   { "senha", senha },
                   { "dispositivo", Device.dispositivo },
                   { "desktop", desktop },
                };

            var post = new FormUrlEncodedContent(_post);

            Visual.setProgressoLogin(60);
            HttpResponseMessage response = null;

            try
            {
                response = await browser.PostAsync(_urlLoginCF, post);
            }
            catch
            {

                response = await browser.PostAsync(_urlLoginNCF, post);

            }

            // As in CheckAuth, a failure of both posts is not caught here and propagates to the
            // caller.
            string jsonString = await response?.Content?.ReadAsStringAsync();

            Visual.setProgressoLogin(75);

            try
            {
                resposta = JObject.Parse(jsonString);
            }
            catch
            {
                resposta = null;
                Mensagem.NotificarWindows("O aplicativo não foi capaz de se conectar ao servidor.\nA aplicação será fechada e você pode abrir novamente em instantes, se o erro persistir entre em contato conosco.", "Oops, houve um erro", "warning");
            }

            Visual.setProgressoLogin(85);

            // On success the login is saved before the account screen opens, and the ID label is
            // filled from acesso, which GravarLogin has just reloaded, so it shows the server's
            // usuario rather than the typed one.
            if (Fix.FixStatus(resposta))
            {
                GravarLogin(_post, resposta);

                Visual.setProgressoLogin(100);

                APP.StatusAcesso = true;

                Visual.exibirConta();
                FormPrincipal._btn_ID.Text = "#" + acesso.usuario;
            }

            // Progress reaches 100 on both success and failure.
            Visual.setProgressoLogin(100);

            // Any server message is shown whether or not the login succeeded, using the icone,
            // titulo and mensagem fields of the mensagem object.
            if (Fix.FixAlerta(resposta))
            {
                Mensagem.Alerta(resposta.mensagem.icone.ToString(), resposta.mensagem.titulo.ToString(), resposta.mensagem.mensagem.ToString());
            }
        }

        /// <summary>
        /// 
        /// Grava os dados do login nas configurações locais
        /// 
        /// </summary>
        public static void GravarLogin(Dictionary<string, string> _post, dynamic resposta)
        {
            // Dictionary.Add throws on an existing key, so usuario is removed before the server's
            // value is added; estilo, chave, sessao and path must not be present yet, which holds
            // for the dictionary Login builds. The other login entries stay and are saved along
            // with them.
            _post.Remove("usuario");
            _post.Add("usuario", resposta.usuario.ToString());
            _post.Add("estilo", resposta.estilo.ToString());
            _post.Add("chave", resposta.chave.ToString());
            _post.Add("sessao", resposta.sessao.ToString());

            // The path entry is added only when Data.getUltimoPath returns one.
            string path = Data.getUltimoPath();

            if (path != null)
                _post.Add("path", path);

            Data.AddUsuario(_post);

            // Reloads acesso from storage so later requests use the new session and key.
            acesso = Data.getUsuario();
        }

        /// <summary>
        /// 
        /// Logout local nas configurações do aplicativo
        /// 
        /// </summary>
        public static void LogoutLocal()
        {
            // Only clears local data; unlike Logout, no request is sent.
            Data.Logout();
        }

        /// <summary>
        /// 
        /// Atualização de estilo de nome dos conteúdos
        /// num-->nome-->alfa-ali
        /// 
        /// </summary>
        public async static Task SetEstilo(int estilo)
        {
            // Sends the stored versao from acesso, not the running assembly version as CheckAuth
            // and Login do, together with the new style number.
            var _post = new Dictionary<string, string>
                {
                   { "versao", acesso.versao.ToString() },
                   { "usuario", acesso.usuario.ToString() },
                   { "sessao", acesso.sessao.ToString() },
                   { "chave", acesso.chave.ToString() },
                   { "dispositivo", Device.dispositivo },

                   { "acao", "estilo" },
                   { "estilo", estilo.ToString() },
                };

            var post = new FormUrlEncodedContent(_post);


            try
            {
                HttpResponseMessage response = null;

                try
                {
                    response = await browser.PostAsync(_urlSetupCF, post);
                }
                catch
                {

                    response = await browser.PostAsync(_urlSetupNCF, post);

                }


                string jsonString = await response?.Content?.ReadAsStringAsync();

                resposta = JObject.Parse(jsonString);

                // The local style is changed through Data.UpdateData only after the server accepts
                // it; on a refusal or any exception nothing changes locally and no message is
                // shown.
                if (Fix.FixStatus(resposta))
                {
                    Mensagem.NotificarWindows("Definições de conteúdo atualizada", "A personalização do estilo de nome do seu conteúdo foi atualizada.");

                    Data.UpdateData(estilo);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 
        /// Atualização de conteúdos que serão atualizados
        /// 
        /// </summary>
        public async static Task SetConteudo(string conteudos)
        {
            var _post = new Dictionary<string, string>
                {
                   { "versao", acesso.versao.ToString() },
                   { "usuario", acesso.usuario.ToString() },
                   { "sessao", acesso.sessao.ToString() },
                   { "chave", acesso.chave.ToString() },
                   { "dispositivo", Device.dispositivo },

                   { "acao", "conteudos" },
                   { "conteudos", conteudos },
                };

            var post = new FormUrlEncodedContent(_post);


            try
            {
                HttpResponseMessage response = null;

                try
                {
                    response = await browser.PostAsync(_urlSetupCF, post);
                }
                catch
                {

                    response = await browser.PostAsync(_urlSetupNCF, post);

                }

                string jsonString = await response?.Content?.ReadAsStringAsync();

                resposta = JObject.Parse(jsonString);

                if (Fix.FixStatus(resposta))
                {
                    Mensagem.NotificarWindows("Preferência salva!", "A personalização do conteúdo para download automático foi atualizada.");
                }
                // The selected list is rebuilt from the tree in FormConteudo even when the status
                // check fails; it is skipped only if an exception occurred earlier in the block.
                APP._listaSelecionados = new List<string>();
                APP.GetSelecionadosList(FormConteudo.lista.Nodes);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 
        /// Logout do sistema, envia logout
        /// para destruir sessão com segurança
        /// 
        /// </summary>
        public async static Task Logout()
        {
            // Local logout runs before the server call, then Data.acesso is read; when it is null
            // nothing is sent and the login screen is shown at once.
            Data.Logout();

            Acesso usuario = Data.acesso;

            Visual.setProgressoConta(0);

            if (usuario == null)
            {
                APP.StatusAcesso = false;
                Visual.setProgressoConta(100);
                Visual.exibirLogin();
            }
            else
            {
                // The logout request goes to the login endpoint with logout=true and carries no
                // dispositivo entry.
                var _post = new Dictionary<string, string>
                {
                   { "versao", usuario.versao.ToString() },
                   { "usuario", usuario.usuario.ToString() },
                   { "sessao", usuario.sessao.ToString() },
                   { "chave", usuario.chave.ToString() },

                   { "logout", "true" }
                };

                var post = new FormUrlEncodedContent(_post);

                Visual.setProgressoConta(55);
                HttpResponseMessage response = null;

                try
                {
                    response = await browser.PostAsync(_urlLoginCF, post);
                }
                catch
                {

                    response = await browser.PostAsync(_urlLoginNCF, post);

                }

                string jsonString = await response?.Content?.ReadAsStringAsync();
                Visual.setProgressoConta(75);

                try
                {
                    resposta = JObject.Parse(jsonString);
                }
                catch (Exception)
                {
                    resposta = null;
                }
                finally
                {
                    // The finally block switches to the login screen whether or not the reply
                    // parsed.
                    APP.StatusAcesso = false;
                    Visual.setProgressoConta(100);
                    Visual.exibirLogin();
                }

                // A reply with alerta true then shows a message taken from mensagem.icone,
                // mensagem.titulo and mensagem.msg.
                if (resposta?.alerta == true)
                {
                    Mensagem.Alerta(resposta.mensagem.icone.ToString(), resposta.mensagem.titulo.ToString(), resposta.mensagem.msg.ToString());
                }
            }
        }

        /// <summary>
        /// 
        /// Consulta arquivos que devem ser atualizados
        /// 
        /// </summary>
        public async static Task<bool> ConsultarArquivos()
        {
            // Schedule gate: the current time must fall inside an enabled window only when the
            // stored schedule has status 1 and at least one of its two windows is enabled;
            // otherwise the sync proceeds at any time.
            Horarios hr = Data.getHorarios();

            if (hr != null)
            {
                if (hr?.status == 1)
                {
                    if (hr.h1_status == 1 || hr.h2_status == 1)
                    {
                        bool check = false;

                        // Times are compared as zero-padded HH:mm strings, so text order matches
                        // clock order.
                        var horario = DateTime.Now.ToString("HH:mm");

                        if (hr.h1_status == 1)
                        {
                            int intH1I = string.Compare(horario, hr.h1_i);
                            int intH1F = string.Compare(horario, hr.h1_f);

                            // Both bounds are exclusive: with h1_i 08:00 and h1_f 12:00, 08:00
                            // compares as 0 and is outside, while 09:30 is inside. A window whose
                            // end sorts before its start, such as 22:00 to 02:00, never matches.
                            if (intH1I == 1 && intH1F == -1)
                                check = true;

                        }

                        if (hr.h2_status == 1)
                        {
                            int intH2I = string.Compare(horario, hr.h2_i);
                            int intH2F = string.Compare(horario, hr.h2_f);

                            if (intH2I == 1 && intH2F == -1)
                                check = true;

                        }

                        if (check == false)
                        {
                            Visual.UpdateProgressStatus(100, "Status");
                            Visual.UpdateMensagemConta("Atualização", "Sincronização aguardando horário configurado");
                            // Outside every enabled window the call returns false and sets
                            // _ProximaConsulta to 1; the refused-overlap and failure paths set it
                            // to 5 and 10.
                            APP._ProximaConsulta = 1;

                            return false;
                        }
                    }
                }
            }

            // URLs are refreshed before each sync so a changed consulta address is picked up.
            await LoaderUrls();

            if (Auth._consultando == true)
            {
                // Reentry guard: while a sync is running, the first three overlapping calls are
                // refused, raising _consultando_try from 1 to 4; the fourth resets it to 1 and
                // proceeds as if no sync were running.
                if (Auth._consultando_try <= 3)
                {
                    Mensagem.NotificarWindows("Sincronização em execução", "O aplicativo já está executando uma sincronização no momento. Aguarde a conclusão para iniciar nova conexão com o servidor", "warning");
                    Auth._consultando_try++;
                    APP._ProximaConsulta = 5;
                    return false;
                }
                else
                {
                    Auth._consultando_try = 1;
                }
            }

            Auth._consultando = true;



            Visual.UpdateProgressPctMsg(0, "Buscando atualizações");

            // Reloads the user record from Data.acesso; the payload below reads its fields without
            // a null check.
            acesso = Data.acesso;

            Visual.UpdateProgressPctMsg(45, "Buscando atualizações");

            try
            {
                HttpResponseMessage response = null;


                try
                {
                    var post = new FormUrlEncodedContent(new Dictionary<string, string>
                { { "versao", Auth.acesso.versao.ToString() },
                   { "usuario", Auth.acesso.usuario.ToString() },
                   { "sessao", Auth.acesso.sessao.ToString() },
                   { "chave", Auth.acesso.chave.ToString() },
                   { "dispositivo", Device.dispositivo } });

                    response = await Auth.browser.PostAsync(_urlConsultaCF, post);
                }
                catch
                {

                    // A fresh content object is built for the fallback post instead of reusing the
                    // first one.
                    var post = new FormUrlEncodedContent(new Dictionary<string, string>
                { { "versao", Auth.acesso.versao.ToString() },
                   { "usuario", Auth.acesso.usuario.ToString() },
                   { "sessao", Auth.acesso.sessao.ToString() },
                   { "chave", Auth.acesso.chave.ToString() },
                   { "dispositivo", Device.dispositivo } });

                    response = await Auth.browser.PostAsync(_urlConsultaNCF, post);

                }

                string jsonString = await response?.Content?.ReadAsStringAsync();

                Visual.UpdateProgressPctMsg(100, "Processando dados recebidos...");

                // The reply is stored in the shared resposta and handed to
                // APP.ProcessarRespostaConsulta; a parse or processing exception lands in the
                // catch below.
                Auth.resposta = JObject.Parse(jsonString);

                await APP.ProcessarRespostaConsulta(Auth.resposta);

                Visual.UpdateProgressPctMsg(100, "Arquivos atualizados");
            }
            catch (Exception ex)
            {
                // Any failure, including both posts throwing, is logged with its message and
                // reported in the UI, and it sets _ProximaConsulta to 10 for the next try.
                Data.AddRegistro("Falha ao atualizar conteúdo: Nova tentativa em 10 minutos (" + ex.Message + ")");
                Visual.UpdateProgressStatus(100, "Falha ao atualizar conteúdos. Aguarde nova tentativa em minutos.");
                Visual.NotificarErroConexao();
                APP._ProximaConsulta = 10;
            }


            // The flag is cleared on both success and failure, and true is returned in both cases;
            // false only means the call was skipped.
            Auth._consultando = false;

            return true;
        }


    }
}
