/*
 * Starts a real process named sqlservr that listens on a loopback TCP port. It then checks that
 * ProcessExplorer.GetSqlProcesses lists that process by PID, with that port labelled "Tcp Mod.".
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace ElviRen.Tests
{
    public class ProcessExplorerTests
    {
        [Fact]
        public void GetSqlProcesses_ListsASqlservrProcessWithItsTcpPortLabelledTcp()
        {
            // A copy of python named sqlservr that listens on a free loopback TCP port.
            string exe = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "sqlservr");
            Directory.CreateDirectory(Path.GetDirectoryName(exe));
            // The copied python3 binary carries the file name sqlservr, which PName must contain.
            File.Copy("/usr/bin/python3", exe);
            Process.Start("chmod", "+x " + exe).WaitForExit();
            ProcessStartInfo start = new ProcessStartInfo(exe,
                "-c \"import socket,sys;s=socket.socket();s.bind(('127.0.0.1',0));s.listen(1);print(s.getsockname()[1]);sys.stdout.flush();sys.stdin.read()\"");
            start.UseShellExecute = false;
            // The script blocks while reading standard input, so the socket stays open until Kill.
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            Process server = Process.Start(start);
            try
            {
                // The script prints the bound port only after listen, so this read waits until the
                // port is open. The port stays a string to match PortInfo.Port.
                string port = server.StandardOutput.ReadLine();

                ProcessInformation info = ProcessExplorer.GetSqlProcesses().Cast<ProcessInformation>().Single(p => p.PID == server.Id);
                Assert.Contains("sqlservr", info.PName);
                PortInfo listening = info.Ports.Cast<PortInfo>().Single(p => p.Port == port);
                Assert.Equal("Tcp Mod.", listening.Protocol);
            }
            finally
            {
                server.Kill();
            }
        }
    }
}
