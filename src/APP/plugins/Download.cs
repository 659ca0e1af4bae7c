using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using SyncPlus.APP.classes.interfaces;

namespace SyncPlus.APP.plugins
{
    /// <summary>
    /// Downloads do servidor de arquivos: nova versão do aplicativo e arquivos da sincronização.
    /// </summary>
    public static class Download
    {
        public static async Task<bool> DownloadUpdateAsync(dynamic resposta, string filepath)
        {
            var _post = new Dictionary<string, string>
                {
                   { "acao", "update" },
                   { "versao", resposta.versao.ToString() },
                };

            return await Baixar(_post, filepath);
        }

        public static async Task<bool> DownloadArquivoAsync(Arquivo arquivo, string filepath)
        {
            var _post = new Dictionary<string, string>
                {
                   { "versao", Auth.acesso.versao.ToString() },
                   { "usuario", Auth.acesso.usuario.ToString() },
                   { "sessao", Auth.acesso.sessao.ToString() },
                   { "chave", Auth.acesso.chave.ToString() },
                   { "dispositivo", Device.dispositivo },
                   { "arquivo", arquivo.origem },
                };

            return await Baixar(_post, filepath);
        }

        static async Task<bool> Baixar(Dictionary<string, string> _post, string filepath)
        {
            try
            {
                HttpResponseMessage response = null;

                try
                {
                    response = await Auth.browser.PostAsync(Auth._urlDownloadCF, new FormUrlEncodedContent(_post));
                }
                catch
                {
                    response = await Auth.browser.PostAsync(Auth._urlDownloadNCF, new FormUrlEncodedContent(_post));
                }

                if (!response.IsSuccessStatusCode)
                    return false;

                File.WriteAllBytes(filepath, await response.Content.ReadAsByteArrayAsync());
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
