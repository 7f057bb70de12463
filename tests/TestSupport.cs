using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PelbeVex;
using Xunit;

// The programs' singletons and the stand-in's Ogre.log are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A fresh folder made the working directory for one test, as the programs read and write
    /// their files there.
    /// </summary>
    internal sealed class WorkFolder : IDisposable
    {
        private readonly string previous = Environment.CurrentDirectory;
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "tests-" + Guid.NewGuid().ToString("N"));

        public WorkFolder(string subfolder = "")
        {
            Directory.CreateDirectory(System.IO.Path.Combine(Path, subfolder));
            Environment.CurrentDirectory = System.IO.Path.Combine(Path, subfolder);
        }

        /// <summary>
        /// A program's folder in the checkout.
        /// </summary>
        public static string ProgramFolder(string name)
        {
            return System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", name));
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(Path, true);
        }
    }

    internal static class Dialogs
    {
        /// <summary>
        /// Runs the action, closing any modal form (a MessageBox) that it leaves waiting for a
        /// click, so a test fails instead of hanging; tells whether it had to close one.
        /// </summary>
        public static bool CloseWhile(Action action)
        {
            bool closed = false;
            using (Timer closer = new Timer { Interval = 500 })
            {
                closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList().ForEach(form => { closed = true; form.Close(); });
                closer.Start();
                action();
            }
            return closed;
        }
    }

    internal static class OgreLog
    {
        /// <summary>
        /// The line Ogre.log holds for the object of that kind and name.
        /// </summary>
        public static string Line(string[] log, string kind, string name)
        {
            string line = log.FirstOrDefault(l => l.StartsWith(kind + " '" + name + "'"));
            Assert.True(line != null, "Ogre.log has no " + kind + " '" + name + "'");
            return line;
        }
    }

    internal static class Demo
    {
        public static readonly string ProgramFolder = WorkFolder.ProgramFolder("001_PelbeVexEngine");

        /// <summary>
        /// Lays a script out as the program finds it from its bin folder, the working directory:
        /// at ../demoscript.xml, with the program's resources.cfg beside the program.
        /// </summary>
        public static void LayOut(string script)
        {
            File.WriteAllText("../demoscript.xml", script);
            File.Copy(System.IO.Path.Combine(ProgramFolder, "resources.cfg"), "resources.cfg");
        }

        /// <summary>
        /// Plays a script as the program does, from a bin folder under the script's folder, with
        /// the program's resources.cfg, and gives back Ogre.log.
        /// </summary>
        public static string[] Run(string script, string materialScript = null)
        {
            using (new WorkFolder("bin"))
            {
                LayOut(script);
                if (materialScript != null)
                {
                    File.WriteAllText("../test.material", materialScript);
                }
                using (Form form = new Form())
                {
                    form.Show();
                    DemoApplication.Instance.Start(form.Handle.ToInt32());
                    DemoApplication.Instance.Dispose();
                }
                return File.ReadAllLines("Ogre.log");
            }
        }
    }
}
