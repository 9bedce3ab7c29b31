using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Xunit;

namespace DALLELOR.Tests
{
    /// <summary>Starts stubs/server (bin/StubServer.exe) on the port of the tests' App.config.</summary>
    public class StubServerFixture : IDisposable
    {
        public const int Port = 18081;
        private readonly Process _server;

        public StubServerFixture()
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StubServer.exe");
            _server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            });
            _server.StandardOutput.ReadLine();
            Thread.Sleep(200);
        }

        public static string Url(string path) => $"http://127.0.0.1:{Port}/{path}";

        public void Dispose()
        {
            try
            {
                _server.StandardInput.Close();
                if (!_server.WaitForExit(3000)) _server.Kill();
            }
            catch (Exception) { }
        }
    }

    [CollectionDefinition("StubServer")]
    public class StubServerCollection : ICollectionFixture<StubServerFixture> { }
}
