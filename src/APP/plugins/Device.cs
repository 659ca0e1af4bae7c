using System;

namespace SyncPlus.APP.plugins
{
    /// <summary>
    /// Identificação deste computador para o servidor.
    /// </summary>
    public static class Device
    {
        static string nome = Environment.MachineName + "-" + Environment.UserName;
        public static string dispositivo = nome.Length > 60 ? nome.Substring(0, 60) : nome;

        public static string getWindows()
        {
            return Environment.OSVersion.ToString() + (Environment.Is64BitOperatingSystem ? " 64 bits" : " 32 bits");
        }
    }
}
