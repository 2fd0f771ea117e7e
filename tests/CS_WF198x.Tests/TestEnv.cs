using System;
using System.IO;
using System.Windows.Forms;

namespace CS_WF198x.Tests
{
    /// <summary>
    /// A temporary settings folder (the program keeps its settings under ApplicationData) and a
    /// form for the managers to post their notices to.
    /// </summary>
    public sealed class TestEnv : IDisposable
    {
        public readonly string Dir;
        public readonly Form Frame = new Form();

        public TestEnv()
        {
            Dir = Path.Combine(Path.GetTempPath(), "cswf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Dir);
            IntPtr h = Frame.Handle;
        }

        public string File(string name)
        {
            return Path.Combine(Dir, name);
        }

        /// <summary>
        /// Runs the notices the managers posted with BeginInvoke.
        /// </summary>
        public static void Pump()
        {
            Application.DoEvents();
        }

        public void Dispose()
        {
            Frame.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
