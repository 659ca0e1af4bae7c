/*
 * Checks fields of a dynamically typed response object, formats a minute count as hours and
 * minutes, and turns a dynamic sequence into a list of Arquivo. Each check reads one or more
 * members by name and returns true only when a value is present and passes its test. A missing
 * member or a wrong type makes the check return false rather than throw, because each one catches
 * the exception. The checks share no state and can be called in any order.
 */
using Newtonsoft.Json;
using SyncPlus.APP.classes.interfaces;
using System;
using System.Collections.Generic;

namespace SyncPlus.APP.classes
{
    class Fix
    {
        public static bool FixAlerta(dynamic resposta)
        {
            bool status = false;
            try
            {
                // The dynamic comparison is cast to bool; if evaluating alerta throws, the catch
                // below turns it into false.
                if ((bool)(resposta.alerta == true))
                {
                    // All three nested values under mensagem (icone, titulo and mensagem) must
                    // render as non-empty text; any one that is empty gives false, and any one
                    // that throws falls to the catch.
                    if ((resposta.mensagem.icone.ToString().Length > 0) && (resposta.mensagem.titulo.ToString().Length > 0) && (resposta.mensagem.mensagem.ToString().Length > 0))
                    {
                        status = true;
                    }
                }
                return status;
            }
            catch (Exception)
            {
                status = false;
            }
            return status;
        }

        public static bool FixMensagemUrl(dynamic resposta)
        {
            bool status = false;
            try
            {
                // Reads the nested url under mensagem, so a mensagem member without url ends up
                // false through the catch.
                if (resposta.mensagem.url.ToString().Length > 0)
                {
                    status = true;
                }
                return status;
            }
            catch (Exception)
            {
                status = false;
            }
            return status;
        }

        public static bool FixControle(dynamic resposta)
        {
            bool status = false;
            try
            {
                if (resposta.controle.ToString().Length > 0)
                {
                    status = true;
                }
                return status;
            }
            catch (Exception)
            {
                status = false;
            }
            return status;
        }

        public static bool FixStatus(dynamic resposta)
        {
            bool status = false;
            try
            {
                if ((bool)(resposta.status == true))
                {
                    status = true;
                }
                return status;
            }
            catch (Exception)
            {
                status = false;
            }
            return status;
        }

        public static bool FixBloqueio(dynamic resposta)
        {
            bool status = false;
            try
            {
                if ((bool)(resposta.bloqueio == true))
                {
                    status = true;
                }
                return status;
            }
            catch (Exception)
            {
                status = false;
            }
            return status;
        }

        public static bool FixAtualizacao(dynamic resposta)
        {
            bool status = false;
            try
            {
                if (resposta.atualizacao.ToString().Length > 0)
                {
                    status = true;
                }
                return status;
            }
            catch (Exception)
            {
                status = false;
            }
            return status;
        }

        public static bool FixAguardar(dynamic resposta)
        {
            bool status = false;
            try
            {
                // Zero or a negative value gives false; a value that cannot be compared with 0
                // throws and also ends up false.
                if (resposta.aguardar > 0)
                {
                    status = true;
                }
                return status;
            }
            catch (Exception)
            {
                status = false;
            }
            return status;
        }

        internal static bool StringUrl(dynamic urlString)
        {
            try
            {
                // Only absolute URIs pass, so a relative path such as "/a/b" returns false.
                if (Uri.IsWellFormedUriString(urlString.ToString(), UriKind.Absolute))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        public static string FixTimeFromMinutes(int _minutos)
        {
            // For example, 135 minutes gives h = 2 and m = 15, which is formatted as "02:15"; D2
            // only pads to two digits, so 1500 minutes gives "25:00" with no wrap at 24 hours.
            int h = _minutos / 60;
            int m = _minutos % 60;

            return string.Format("{0}:{1}", h.ToString("D2"), m.ToString("D2"));
        }

        internal static List<Arquivo> FixGetListArquivos(dynamic lista)
        {
            List<Arquivo> tmp = new List<Arquivo>();
            // There is no try here, unlike the checks above, so an argument that cannot be
            // enumerated throws to the caller; each item goes to the Arquivo constructor in order.
            foreach (var item in lista)
            {
                tmp.Add(new Arquivo(item));
            }

            return tmp;
        }
    }
}
