// Stand-in for the VelraZo Sync installer that the update server hands out: it installs
// nothing, it only says which version it would install (read from its own file name,
// "VelraZo Sync <versão>.exe") and appends that line to instalador.log beside it.
using System;
using System.IO;

static class Instalador
{
    static void Main()
    {
        string arquivo = Path.GetFileNameWithoutExtension(typeof(Instalador).Assembly.Location);
        string linha = "Instalador (stand-in): instalaria a versão " + arquivo.Substring(arquivo.LastIndexOf(' ') + 1);
        Console.WriteLine(linha);
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(typeof(Instalador).Assembly.Location), "instalador.log"), linha + Environment.NewLine);
    }
}
