/*
 * Starts a stand-in of stubs/ for one test and stops it after: the GSM phone on a copy of a
 * phonebook, or the web API with a journal of its own. Fichier is that copy or that journal.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace LORMEREL.Tests
{
    public sealed class StandIn : IDisposable
    {
        public const string Port = "/dev/ttyUSB_GSM";
        public static readonly string Racine = Chercher(AppDomain.CurrentDomain.BaseDirectory);
        readonly Process process;
        public readonly string Fichier = Path.GetTempFileName();

        StandIn(string pScript, string pArguments, string pContenu)
        {
            File.WriteAllText(Fichier, pContenu);
            process = Process.Start(new ProcessStartInfo("python3", Path.Combine(Racine, pScript) + " " + pArguments + " " + Fichier)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            if (!process.StandardOutput.ReadLine().Contains("ready"))
                throw new InvalidOperationException(pScript);
        }

        public static StandIn Telephone(string pRepertoires) => new StandIn("stubs/gsm_modem/gsm_modem.py", "--link " + Port, pRepertoires);

        public static StandIn Api() => new StandIn("stubs/api/lormerel_api.py", "--journal", string.Empty);

        public string Contenu => File.ReadAllText(Fichier);

        static string Chercher(string pDossier) =>
            Directory.Exists(Path.Combine(pDossier, "stubs")) ? pDossier : Chercher(Path.GetDirectoryName(pDossier.TrimEnd('/')));

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
