/*
 * Starts a private snmpd in a fresh temp folder with a one-line config granting read access to
 * public. The constructor blocks until the agent answers a read, and Dispose kills it and removes
 * the folder. The collection definition makes xUnit build one instance shared by every test class
 * marked snmpd, and it runs those classes one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace DataCapper.Tests
{
    /// <summary>
    /// Debian's snmpd on 127.0.0.1:161, standing in for the modem, with the read community "public".
    /// </summary>
    public sealed class SnmpdFixture : IDisposable
    {
        private readonly Process snmpd;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "datacapper-snmpd-" + Guid.NewGuid().ToString("N"));

        public SnmpdFixture()
        {
            Directory.CreateDirectory(folder);
            string conf = Path.Combine(folder, "snmpd.conf");
            File.WriteAllText(conf, "rocommunity public\n");
            snmpd = Process.Start(new ProcessStartInfo("/usr/sbin/snmpd", "-f -Lo -C -c " + conf + " udp:127.0.0.1:161")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // The output is redirected and drained by an empty handler, so the agent's log cannot
            // fill the pipe.
            snmpd.OutputDataReceived += (sender, e) => { };
            snmpd.BeginOutputReadLine();

            snmpIf probe = new snmpIf(1, "127.0.0.1", "public");
            // Retries every 200 ms. The filter swallows failures only before the 30-second
            // deadline and while snmpd still runs; past that, the exception escapes and the
            // fixture fails.
            for (DateTime deadline = DateTime.Now.AddSeconds(30); ; Thread.Sleep(200))
            {
                try
                {
                    probe.AnyOID("1.3.6.1.2.1.1.5.0");
                    return;
                }
                catch (Exception) when (DateTime.Now < deadline && !snmpd.HasExited)
                {
                }
            }
        }

        public void Dispose()
        {
            if (!snmpd.HasExited)
            {
                snmpd.Kill();
                snmpd.WaitForExit();
            }
            // Removes the config folder together with its contents.
            Directory.Delete(folder, true);
        }
    }

    [CollectionDefinition("snmpd")]
    public class SnmpdCollection : ICollectionFixture<SnmpdFixture>
    {
    }
}
