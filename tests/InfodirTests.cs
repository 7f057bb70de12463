/*
 * Drives the infodir window in-process. Use lays out its resources and a small folder tree in a
 * work folder, then opens Form1 with an OgreWindow on its render control. The test types paths,
 * clicks buttons and sends mouse events; afterwards Use renders one frame, closes everything and
 * returns Ogre.log. The tree holds 100 + 300 bytes of files at its root and the subfolders big
 * (800) and small (200), 1400 bytes in all. Assertions find stems, fruits and cones by the meshes
 * cylinder, sphere and cone, and read node scales, orientations, positions and the selection
 * label.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using infodir;
using Xunit;

namespace Tests
{
    public class InfodirTests
    {
        private static readonly string ProgramFolder = WorkFolder.ProgramFolder("002_infodir");

        /// <summary>
        /// Opens the window as Program does, with the program's resources, lets the test use it,
        /// then closes it and gives back Ogre.log.
        /// </summary>
        private static string[] Use(Action<Form1, string> use)
        {
            using (WorkFolder work = new WorkFolder("bin"))
            {
                File.Copy(Path.Combine(ProgramFolder, "resources.cfg"), "resources.cfg");
                Directory.CreateDirectory("../media");
                File.Copy(Path.Combine(ProgramFolder, "media", "infodir.material"), "../media/infodir.material");
                string tree = Path.Combine(work.Path, "tree");
                Write(Path.Combine(tree, "a.txt"), 100);
                Write(Path.Combine(tree, "b.txt"), 300);
                Write(Path.Combine(tree, "big", "c.txt"), 800);
                Write(Path.Combine(tree, "small", "d.txt"), 200);

                using (Form1 form = new Form1())
                {
                    form.Show();
                    // The OgreWindow is built only after Show and is handed to the form before any
                    // test action.
                    OgreWindow window = new OgreWindow(form.renderWin, form);
                    form.OgreWindow = window;
                    use(form, tree);
                    window.Root.RenderOneFrame();
                    form.Close();
                    // Ogre.log is read only after the form is closed and the Root disposed.
                    window.Root.Dispose();
                }
                return File.ReadAllLines("Ogre.log");
            }
        }

        private static void Write(string file, int bytes)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, new byte[bytes]);
        }

        private static T Find<T>(Form1 form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void ShowFolder(Form1 form, string folder)
        {
            Find<TextBox>(form, "pathBox").Text = folder;
            Find<Button>(form, "showButton").PerformClick();
        }

        private static void Mouse(Form1 form, string what, MouseButtons button, int x, int y)
        {
            // Calls Control's protected OnMouseDown, OnMouseMove or OnMouseUp on the render
            // control through reflection, with one click at (x, y), so the form's mouse handlers
            // run without real input.
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form.renderWin, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        private static void Drag(Form1 form, MouseButtons button, int dx, int dy)
        {
            // A drag is one press at (100, 100), a single move by (dx, dy) and a release there.
            Mouse(form, "Down", button, 100, 100);
            Mouse(form, "Move", button, 100 + dx, 100 + dy);
            Mouse(form, "Up", button, 100 + dx, 100 + dy);
        }

        /// <summary>
        /// A left click in the middle column of the view, at that share of its height from the top.
        /// </summary>
        private static void ClickCentre(Form1 form, double fromTop)
        {
            // Only a mouse-up is sent, and the selection tests expect the release alone to select.
            // With a view 400 pixels high, fromTop 0.425 lands at y = 170.
            Mouse(form, "Up", MouseButtons.Left, form.renderWin.ClientSize.Width / 2, (int)(form.renderWin.ClientSize.Height * fromTop));
        }

        /// <summary>
        /// A left click on the first stem: a unit cube at height 2, seen from the camera's start 30
        /// units from the origin and pitched down 30 degrees, a little above the middle.
        /// </summary>
        private static void ClickFirstStem(Form1 form)
        {
            ClickCentre(form, 0.425);
        }

        private static string[] Entities(string[] log, string mesh)
        {
            // Matches entity lines by the quoted mesh file name, whatever the entity is called.
            return log.Where(l => l.StartsWith("entity ") && l.Contains("mesh='" + mesh + "'")).ToArray();
        }

        private static float ScaleX(string[] log, string entity)
        {
            // The node line is the single one whose objects list names the entity in quotes.
            string node = log.Single(l => l.StartsWith("node ") && l.Contains("objects=[") && l.Contains("'" + entity + "'"));
            // Skips the seven characters of "scale=(" and parses up to the first comma, so
            // scale=(0.756, 0.756, 0.756) gives 0.756.
            string scale = node.Substring(node.IndexOf("scale=(") + 7);
            return float.Parse(scale.Substring(0, scale.IndexOf(',')), CultureInfo.InvariantCulture);
        }

        [Fact]
        public void FolderBecomesATreeOfStemsFruitsAndCones()
        {
            string tree = null;
            string[] log = Use((form, folder) => { tree = folder; ShowFolder(form, folder); });

            string[] stems = Entities(log, "cylinder.mesh");
            foreach (string folder in new[] { tree, Path.Combine(tree, "big"), Path.Combine(tree, "small") })
            {
                // Stem names start with dir, the folder's full path and $, followed by more
                // characters (the root's first is $0). Each folder has exactly one fruit, named
                // ball plus its path.
                Assert.Contains(stems, l => l.StartsWith("entity 'dir" + folder + "$"));
                Assert.Single(Entities(log, "sphere.mesh"), l => l.StartsWith("entity 'ball" + folder + "'"));
            }
            string[] cones = Entities(log, "cone.mesh");
            Assert.Equal(4, cones.Length);
            Assert.All(new[] { "a.txt", "b.txt", "c.txt", "d.txt" }, file => Assert.Contains(cones, l => l.StartsWith("entity '" + file)));
            // Every cone uses diffuse_blue for its material and for both LOD entries.
            Assert.All(cones, l => Assert.Contains("material='diffuse_blue' mesh='cone.mesh' lods=['diffuse_blue', 'diffuse_blue']", l));

            // The largest subfolder, 800 of 1400 bytes, branches off scaled by the root of its share.
            string bigStem = stems.Single(l => l.StartsWith("entity 'dir" + Path.Combine(tree, "big") + "$")).Split('\'')[1];
            // √(800 / 1400) ≈ 0.756, compared to three decimal places.
            Assert.Equal(Math.Sqrt(800.0 / 1400.0), ScaleX(log, bigStem), 3);
            // Of the root's own files, b.txt (300 bytes) gets a wider cone than a.txt (100 bytes).
            string a = cones.Single(l => l.StartsWith("entity 'a.txt")).Split('\'')[1];
            string b = cones.Single(l => l.StartsWith("entity 'b.txt")).Split('\'')[1];
            Assert.True(ScaleX(log, b) > ScaleX(log, a));
        }

        [Fact]
        public void ShowingASecondFolderReplacesTheFirstTree()
        {
            string tree = null;
            string[] log = Use((form, folder) =>
            {
                tree = folder;
                ShowFolder(form, folder);
                ClickFirstStem(form);
                ShowFolder(form, Path.Combine(folder, "big"));
                // The selected stem went with the first tree.
                Assert.Equal("none", Find<Label>(form, "selectionLabel").Text);
            });

            // After the second folder only big's stem and c.txt's cone remain, and the ground
            // entity is not built a second time.
            Assert.Single(Entities(log, "cylinder.mesh"));
            Assert.StartsWith("entity 'dir" + Path.Combine(tree, "big") + "$", Entities(log, "cylinder.mesh")[0]);
            Assert.Single(Entities(log, "cone.mesh"));
            Assert.Single(log, l => l.StartsWith("entity 'GroundEntity'"));
        }

        [Fact]
        public void FolderOfEmptyFilesGivesEachPartTheShareNothing()
        {
            string[] log = Use((form, folder) =>
            {
                string empty = Path.Combine(Path.GetDirectoryName(folder), "empty");
                Write(Path.Combine(empty, "e.txt"), 0);
                Write(Path.Combine(empty, "inner", "f.txt"), 0);
                ShowFolder(form, empty);
            });
            // With 0 of 0 bytes a share would be 0 / 0. The folder still gets a cone for each of
            // its two files, and no NaN reaches any logged value.
            Assert.Equal(2, Entities(log, "cone.mesh").Length);
            Assert.DoesNotContain(log, l => l.Contains("NaN"));
        }

        [Fact]
        public void LockedAxesStayWhileDraggingAndResetPutsTheCameraBack()
        {
            // This is a 30 degree pitch down: half of 30 gives cos 15° ≈ 0.966 and -sin 15° ≈
            // -0.259 about x.
            const string StartPitch = "orientation=(0.966, -0.259, 0, 0)";
            const string NoTurn = "orientation=(1, 0, 0, 0)";
            string[] log = Use((form, folder) =>
            {
                Find<RadioButton>(form, "lockPitchCam").Checked = true;
                Drag(form, MouseButtons.Right, 50, 50);
            });
            // With pitch locked, the right drag leaves Camera C's node at its start pitch and
            // turns Camera B's node.
            Assert.Contains(StartPitch, OgreLog.Line(log, "node", "Camera C Node"));
            Assert.DoesNotContain(NoTurn, OgreLog.Line(log, "node", "Camera B Node"));

            log = Use((form, folder) =>
            {
                Find<RadioButton>(form, "lockYawCam").Checked = true;
                Drag(form, MouseButtons.Right, 50, 50);
                Drag(form, MouseButtons.Middle, 0, -40);
            });
            Assert.Contains(NoTurn, OgreLog.Line(log, "node", "Camera B Node"));
            Assert.DoesNotContain(StartPitch, OgreLog.Line(log, "node", "Camera C Node"));
            // After the middle drag of 40 pixels upwards, Camera D sits at z 38; the reset case
            // below shows its start at 30.
            Assert.Contains("position=(0, 0, 38)", OgreLog.Line(log, "node", "Camera D Node"));

            log = Use((form, folder) =>
            {
                Drag(form, MouseButtons.Right, 50, 50);
                Drag(form, MouseButtons.Middle, 0, -40);
                Find<Button>(form, "resetCamButton").PerformClick();
            });
            Assert.Contains(StartPitch, OgreLog.Line(log, "node", "Camera C Node"));
            Assert.Contains(NoTurn, OgreLog.Line(log, "node", "Camera B Node"));
            Assert.Contains("position=(0, 0, 30)", OgreLog.Line(log, "node", "Camera D Node"));
            // Reset keeps the camera attached to the D node.
            Assert.Contains("objects=['MainCamera']", OgreLog.Line(log, "node", "Camera D Node"));
        }

        [Fact]
        public void ClickSelectsAFolderAndSwitchingModeUnselects()
        {
            string tree = null;
            Label selection = null;
            string[] log = Use((form, folder) =>
            {
                tree = folder;
                selection = Find<Label>(form, "selectionLabel");
                ShowFolder(form, folder);
                ClickFirstStem(form);
                Assert.Equal(folder, selection.Text);
            });
            // The click selected the root's first stem, $0, which now carries selected_dir.
            Assert.Contains("material='selected_dir'", OgreLog.Line(log, "entity", "dir" + tree + "$0"));

            log = Use((form, folder) =>
            {
                selection = Find<Label>(form, "selectionLabel");
                ShowFolder(form, folder);
                ClickFirstStem(form);
                Find<RadioButton>(form, "selectFiles").Checked = true;
                Assert.Equal("none", selection.Text);
                tree = folder;
            });
            // Switching to file selection clears the label to none and gives the stem its yellow
            // material back.
            Assert.Contains("material='diffuse_yellow' mesh='cylinder.mesh' lods=['diffuse_yellow', 'diffuse_yellow']", OgreLog.Line(log, "entity", "dir" + tree + "$0"));
        }

        [Fact]
        public void SelectionShowsTheWholePathWhereItHoldsDirAndBall()
        {
            Use((form, folder) =>
            {
                // The path holds dir in redirect and ball in football, the same words the stem and
                // fruit names begin with, and the label must still show the whole path.
                string odd = Path.Combine(Path.GetDirectoryName(folder), "redirect", "football");
                Write(Path.Combine(odd, "a.txt"), 100);
                Label selection = Find<Label>(form, "selectionLabel");
                ShowFolder(form, odd);
                ClickFirstStem(form);
                Assert.Equal(odd, selection.Text);

                // The folder's fruit, a unit sphere 2.9 units above its stem.
                Find<RadioButton>(form, "selectFiles").Checked = true;
                // In file mode, a click on the folder's fruit still reports the folder's path.
                ClickCentre(form, 0.32);
                Assert.Equal(odd, selection.Text);
            });
        }

        [Fact]
        public void TheFirstClickPicksTheNearestBranch()
        {
            Use((form, folder) =>
            {
                // t's own 3000 bytes and its subfolder s's 1000 each get a stem centred 4 units up;
                // t's is the larger, so nearer to the camera.
                string t = Path.Combine(Path.GetDirectoryName(folder), "t");
                Write(Path.Combine(t, "big.bin"), 3000);
                Write(Path.Combine(t, "s", "small.bin"), 1000);
                ShowFolder(form, t);
                // Both stems lie under this point, and the label must name t, whose stem is met
                // first.
                ClickCentre(form, 0.35);
                Assert.Equal(t, Find<Label>(form, "selectionLabel").Text);
            });
        }

        [Fact]
        public void ResetCameraAfterShowKeepsTheLightOnTheCamera()
        {
            string[] log = Use((form, folder) =>
            {
                ShowFolder(form, folder);
                Find<Button>(form, "resetCamButton").PerformClick();
            });
            // After a show and a reset, the camera's D node holds both the camera and the light.
            Assert.Contains("objects=['MainCamera', 'MainLight']", OgreLog.Line(log, "node", "Camera D Node"));
        }
    }
}
