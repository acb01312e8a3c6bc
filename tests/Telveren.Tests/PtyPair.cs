using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Telveren.Tests
{
    /// <summary>Two linked pseudo-terminals (socat): what is written to A is read from B and back.</summary>
    sealed class PtyPair : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "pty" + Guid.NewGuid().ToString("N"));
        readonly Process _socat;
        public string A => Path.Combine(_dir, "a");
        public string B => Path.Combine(_dir, "b");

        public PtyPair()
        {
            Directory.CreateDirectory(_dir);
            _socat = Process.Start(new ProcessStartInfo("socat", $"pty,rawer,link={A} pty,rawer,link={B}") { UseShellExecute = false });
            for (int i = 0; i < 100 && Directory.GetFileSystemEntries(_dir).Length < 2; i++)
                Thread.Sleep(50);
        }

        public void Dispose()
        {
            _socat.Kill();
            _socat.WaitForExit();
            Directory.Delete(_dir, true);
        }
    }
}
