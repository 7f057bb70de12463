/*
 * Lets the user pick a folder and hands it to an OgreWindow to draw. The Show button reads the
 * folder tree from disk into i_dir and i_file objects, resets the OgreWindow's scene and passes
 * the tree to dtree under a new child of the root scene node. The camera radios and the reset
 * button forward to the OgreWindow's camera calls, and the two selection radios switch it between
 * picking directories and picking files. Every handler uses the ogreWindow field, so the
 * OgreWindow property must be set before the user can click anything, or the handler throws
 * NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace infodir
{
	/// <summary>
	/// Main window: the render area, a folder to show, the camera modes and the selection.
	/// </summary>
	public class Form1 : Form
	{
		public Panel renderWin;
		private TextBox pathBox;
		private Button showButton;
		private RadioButton freeCam, lockPitchCam, lockYawCam;
		private Button resetCamButton;
		private RadioButton selectDirs, selectFiles;
		private Label selectionLabel;
		private OgreWindow ogreWindow;

		public OgreWindow OgreWindow
		{
			get { return ogreWindow; }
			set { ogreWindow = value; }
		}

		public Form1()
		{
			Text = "infodir";
			ClientSize = new Size(1000, 640);

			renderWin = new Panel();
			renderWin.Name = "renderWin";
			renderWin.Dock = DockStyle.Fill;

			Panel top = new Panel();
			top.Dock = DockStyle.Top;
			top.Height = 30;
			pathBox = new TextBox();
			pathBox.Name = "pathBox";
			// The box starts at the process's current directory, so pressing Show at once draws
			// that folder.
			pathBox.Text = Environment.CurrentDirectory;
			pathBox.SetBounds(5, 4, 700, 22);
			showButton = new Button();
			showButton.Name = "showButton";
			showButton.Text = "Show";
			showButton.SetBounds(710, 3, 80, 24);
			showButton.Click += new EventHandler(showButton_Click);
			top.Controls.Add(pathBox);
			top.Controls.Add(showButton);

			FlowLayoutPanel side = new FlowLayoutPanel();
			side.Dock = DockStyle.Right;
			side.Width = 160;
			side.FlowDirection = FlowDirection.TopDown;
			freeCam = AddRadio(side, "freeCam", "Free", true);
			lockPitchCam = AddRadio(side, "lockPitchCam", "Lock pitch", false);
			lockYawCam = AddRadio(side, "lockYawCam", "Lock yaw", false);
			resetCamButton = new Button();
			resetCamButton.Name = "resetCamButton";
			resetCamButton.Text = "Reset camera";
			resetCamButton.Width = 140;
			resetCamButton.Click += new EventHandler(resetCamButton_Click);
			side.Controls.Add(resetCamButton);
			// The selection radios sit in their own panel because radio buttons are exclusive only
			// among siblings in one container. Here, choosing Files does not uncheck a camera mode
			// in the side panel. The panel does no layout, so without Top = 25 both radios would
			// sit at the same spot.
			Panel selectionGroup = new Panel();
			selectionGroup.Size = new Size(150, 50);
			selectDirs = AddRadio(selectionGroup, "selectDirs", "Directories", true);
			selectFiles = AddRadio(selectionGroup, "selectFiles", "Files", false);
			selectFiles.Top = 25;
			side.Controls.Add(selectionGroup);
			selectionLabel = new Label();
			selectionLabel.Name = "selectionLabel";
			selectionLabel.Text = "none";
			selectionLabel.Size = new Size(150, 120);
			side.Controls.Add(selectionLabel);

			// The fill panel is added first and the docked bars after it because WinForms docks
			// controls from the end of the collection backwards. The top and side bars take their
			// edges first, and renderWin fills what remains; in the other order the render area
			// would reach under the bars.
			Controls.Add(renderWin);
			Controls.Add(side);
			Controls.Add(top);

			// The handlers are attached only after every radio has its initial Checked value, so
			// setting those values in AddRadio does not call into ogreWindow while it is still
			// null.
			freeCam.CheckedChanged += new EventHandler(camera_CheckedChanged);
			lockPitchCam.CheckedChanged += new EventHandler(camera_CheckedChanged);
			lockYawCam.CheckedChanged += new EventHandler(camera_CheckedChanged);
			selectDirs.CheckedChanged += new EventHandler(selection_CheckedChanged);
			selectFiles.CheckedChanged += new EventHandler(selection_CheckedChanged);
		}

		private static RadioButton AddRadio(Control parent, string name, string text, bool isChecked)
		{
			RadioButton radio = new RadioButton();
			radio.Name = name;
			radio.Text = text;
			radio.Checked = isChecked;
			radio.Width = 140;
			parent.Controls.Add(radio);
			return radio;
		}

		/// <summary>
		/// Shows the selected folder or file name, or "none".
		/// </summary>
		public void SetSelection(string name)
		{
			selectionLabel.Text = name;
		}

		/// <summary>
		/// Reads a folder into i_dir and i_file objects: each folder named by its full path, its
		/// Size the total of its files and subfolders, its subfolders largest first.
		/// </summary>
		private static i_dir ReadFolder(DirectoryInfo folder)
		{
			// Sizes add up bottom-up through the recursion: files of 10 and 20 bytes plus
			// subfolders totalling 100 and 300 give Size 430, and the subfolders are added 300
			// first, then 100. Files keep the order GetFiles returns. An unreadable or missing
			// folder throws and ends the whole read.
			i_dir dir = new i_dir(folder.FullName);
			long size = 0;
			foreach (FileInfo file in folder.GetFiles())
			{
				dir.addFile(new i_file(file.Name, file.Length, file.Extension));
				size += file.Length;
			}
			List<i_dir> subfolders = new List<i_dir>();
			foreach (DirectoryInfo subfolder in folder.GetDirectories())
			{
				i_dir sub = ReadFolder(subfolder);
				subfolders.Add(sub);
				size += sub.Size;
			}
			// Comparing d2 to d1 reverses the order to largest first; List.Sort is not stable, so
			// subfolders of equal size can come in any order.
			subfolders.Sort((d1, d2) => d2.Size.CompareTo(d1.Size));
			foreach (i_dir sub in subfolders)
			{
				dir.addDir(sub);
			}
			dir.Size = size;
			return dir;
		}

		private void showButton_Click(object sender, EventArgs e)
		{
			// The folder is read before resetScene, so a bad path throws here and leaves the scene
			// already on screen as it was.
			i_dir root = ReadFolder(new DirectoryInfo(pathBox.Text));
			ogreWindow.resetScene();
			// The scene manager is looked up by the name that ExampleApplication.Start gives it,
			// so the two strings must stay equal.
			ogreWindow.dtree(root, 0, 0, 1, 2,
			                 ogreWindow.Root.GetSceneManager("ExampleSMInstance").GetRootSceneNode().CreateChildSceneNode(), 0);
		}

		private void camera_CheckedChanged(object sender, EventArgs e)
		{
			// This runs for the radio turned off as well as the one turned on. The mode comes from
			// the radios' Checked state, tested in the order Free, pitch, yaw, not from sender.
			if (freeCam.Checked)
				ogreWindow.UnlockCam();
			else if (lockPitchCam.Checked)
				ogreWindow.LockPitch();
			else if (lockYawCam.Checked)
				ogreWindow.LockYaw();
		}

		private void resetCamButton_Click(object sender, EventArgs e)
		{
			ogreWindow.resetCam();
		}

		private void selection_CheckedChanged(object sender, EventArgs e)
		{
			// Only the radio that became checked acts, so each switch calls ogreWindow once
			// although both radios raise the event.
			if (((RadioButton)sender).Checked)
			{
				if (selectDirs.Checked)
					ogreWindow.SelectDirectories();
				else
					ogreWindow.SelectFiles();
			}
		}
	}
}
