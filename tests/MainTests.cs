/*
 * Exercises the Main form end to end on real PE images: Exe copies the built assembly into a
 * per-test temp folder and sets its flag with LaaFile, and Open builds a form from arguments as
 * Program does, records the shared settings path and keeps the form for disposal. Helpers find
 * controls by name, walk menus by their text and call protected event handlers by reflection, so
 * drops, column clicks and menu commands run without real input. List pumps the message loop until
 * rows added by background work arrive. Tests run one at a time because every form reads and
 * writes the same settings file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one settings.sav and one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LargeAddressAware.Tests
{
	/// <summary>
	/// Each test opens forms as Program does, on copies of the built program (a real PE image) in
	/// a temp folder. The folder and settings.sav are removed afterwards.
	/// </summary>
	public class MainTests : IDisposable
	{
		/// <summary>
		/// A random name gives each test instance its own folder, so copies from different tests
		/// never collide.
		/// </summary>
		readonly string _Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		readonly List<Main> _Forms = new List<Main>();
		/// <summary>
		/// Read from the form at Open; it stays null if a test never opens a form, and Dispose then
		/// skips the delete.
		/// </summary>
		string _SettingsPath;

		public MainTests()
		{
			Directory.CreateDirectory(_Dir);
		}

		/// <summary>
		/// Forms go first, then the settings file, then the whole folder; File.Delete does not fail
		/// when the settings file is already gone.
		/// </summary>
		public void Dispose()
		{
			foreach (Main form in _Forms) form.Dispose();
			if (_SettingsPath != null) File.Delete(_SettingsPath);
			Directory.Delete(_Dir, true);
		}

		/// <summary>
		/// The name may include a subfolder, such as "sub/b.exe", so its folder is created before
		/// the copy. Writing the flag afterwards makes the starting value known whatever flag the
		/// built assembly carries.
		/// </summary>
		string Exe(string name, bool laa)
		{
			string path = Path.Combine(_Dir, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.Copy(typeof(Main).Assembly.Location, path);
			new LaaFile(path).WriteCharacteristics(laa);
			return path;
		}

		/// <summary>
		/// Every form reports the same settings path, so overwriting the field on each call loses
		/// nothing.
		/// </summary>
		Main Open(params string[] args)
		{
			Main form = new Main(args);
			_SettingsPath = (string)Field(form, "SETTINGS_PATH");
			_Forms.Add(form);
			form.Show();
			return form;
		}

		/// <summary>
		/// GetField returns null for an unknown name, so a misspelt field fails here with a
		/// NullReferenceException.
		/// </summary>
		static object Field(Main form, string name)
		{
			return typeof(Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Searches nested controls too; throws if nothing has that name.
		/// </summary>
		static T Find<T>(Main form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Matches exact Text level by level, e.g. ("Remove", "From List and History", "Selected")
		/// goes three menus deep; First throws when a level has no match.
		/// </summary>
		static ToolStripMenuItem Menu(Main form, params string[] path)
		{
			ToolStripItemCollection items = form.MainMenuStrip.Items;
			ToolStripMenuItem item = null;
			foreach (string text in path)
			{
				item = items.OfType<ToolStripMenuItem>().First(i => i.Text == text);
				items = item.DropDownItems;
			}
			return item;
		}

		static void Click(Main form, params string[] path)
		{
			Menu(form, path).PerformClick();
		}

		/// <summary>
		/// Available is the item's own show setting, so it reflects the mode's menu set rather than
		/// whether the strip is on screen.
		/// </summary>
		static string[] MenusShown(Main form)
		{
			return form.MainMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray();
		}

		static string Status(Main form)
		{
			return Find<StatusStrip>(form, "ssMain").Items[0].Text;
		}

		/// <summary>
		/// Pumps messages until the workers' adds reach the list, and returns it.
		/// </summary>
		static ListView List(Main form, int rows)
		{
			// Waits at most 500 rounds of 10 ms, about five seconds; the Assert after the loop
			// turns a timeout into a clear count mismatch. With rows 0 it returns at once if the
			// list is already empty.
			ListView lv = Find<ListView>(form, "lvFiles");
			for (int i = 0; i < 500 && lv.Items.Count != rows; i++)
			{
				// Lets adds posted to the UI thread run here.
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.Equal(rows, lv.Items.Count);
			return lv;
		}

		[DllImport("libc")]
		static extern int readlink(string path, byte[] buffer, int size);

		/// <summary>
		/// Paths of the files this process holds open, read from /proc.
		/// </summary>
		static IEnumerable<string> OpenFiles()
		{
			// Linux only: each entry in /proc/self/fd is a link to the opened path.
			byte[] buffer = new byte[4096];
			foreach (string fd in Directory.GetFiles("/proc/self/fd"))
			{
				// readlink writes no terminator and returns a negative value on error, so only the
				// returned length is decoded and failed entries are skipped.
				int length = readlink(fd, buffer, buffer.Length);
				if (length > 0) yield return Encoding.UTF8.GetString(buffer, 0, length);
			}
		}

		static ListViewItem Row(ListView lv, string path)
		{
			return lv.Items.Cast<ListViewItem>().First(r => r.Text == path);
		}

		static string[] Column(ListView lv, int column)
		{
			return lv.Items.Cast<ListViewItem>().Select(r => r.SubItems[column].Text).ToArray();
		}

		/// <summary>
		/// Sorted so results compare the same whatever order the rows are in.
		/// </summary>
		static string[] Checked(ListView lv)
		{
			return lv.Items.Cast<ListViewItem>().Where(r => r.Checked).Select(r => r.Text).OrderBy(p => p).ToArray();
		}

		static void Raise(Control control, string handler, EventArgs e)
		{
			control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		static void Drop(Control target, params string[] files)
		{
			// Carries the paths in the FileDrop format, as a shell drop would; position and key
			// state are zero.
			Raise(target, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
		}

		[Fact]
		public void StartsInBasicAndEachModeShowsItsMenusAndView()
		{
			// Basic shows the single-file panel, only the Mode and Options menus, and a prompt in
			// the status bar.
			Main form = Open();
			Assert.True(Find<TableLayoutPanel>(form, "tlpMain").Visible);
			Assert.False(Find<ListView>(form, "lvFiles").Visible);
			Assert.Equal(new[] { "Mode", "Options" }, MenusShown(form));
			Assert.Equal("Browse for a file to begin.", Status(form));

			Click(form, "Mode", "Intermediate");
			Assert.True(Find<ListView>(form, "lvFiles").Visible);
			Assert.False(Find<TableLayoutPanel>(form, "tlpMain").Visible);
			Assert.Equal(new[] { "Mode", "Options", "Add Files...", "Select All", "Switch Large Address Aware" }, MenusShown(form));

			Click(form, "Mode", "Advanced");
			Assert.True(Find<ListView>(form, "lvFiles").Visible);
			Assert.Equal(new[] { "Mode", "Options", "Add", "Select", "With Selected", "Remove" }, MenusShown(form));

			Click(form, "Mode", "Basic");
			Assert.True(Find<TableLayoutPanel>(form, "tlpMain").Visible);
			Assert.False(Find<ListView>(form, "lvFiles").Visible);
		}

		[Fact]
		public void CommandLineOpensBasicWithOneFileAndTheListWithSeveral()
		{
			string a = Exe("a.exe", true), b = Exe("b.exe", false);

			// The missing path is skipped, so several arguments give a two-row list of the
			// existing files.
			Main several = Open(a, Path.Combine(_Dir, "missing.exe"), b);
			Assert.True(Menu(several, "Add Files...").Available);
			Assert.Equal(new[] { a, b }, Column(Find<ListView>(several, "lvFiles"), 0).OrderBy(p => p));

			// A single argument opens Basic with the path filled in and the box showing the file's
			// flag, set true by Exe.
			Main one = Open(a);
			Assert.True(Find<TableLayoutPanel>(one, "tlpMain").Visible);
			Assert.Equal(a, Find<TextBox>(one, "txtPath").Text);
			Assert.True(Find<CheckBox>(one, "chkLargeAddressAware").Checked);
		}

		[Fact]
		public void LaaFileChangesOnlyTheFlagBitOfCharacteristics()
		{
			string exe = Path.Combine(_Dir, "a.exe");
			File.Copy(typeof(Main).Assembly.Location, exe);
			byte[] bytes = File.ReadAllBytes(exe);
			// Finds Characteristics independently of LaaFile: the offset stored at 0x3C plus 22.
			// The flag 0x20 sits in the low byte of the little-endian value, so only bytes[at] can
			// change.
			int at = BitConverter.ToInt32(bytes, 0x3C) + 22;
			Assert.Equal((bytes[at] & 0x20) != 0, new LaaFile(exe).LargeAddressAware);

			LaaFile file = new LaaFile(exe);
			file.WriteCharacteristics(false);
			// 0xDF is 0x20 inverted within a byte. Comparing the whole file proves no other byte
			// changed.
			bytes[at] &= 0xDF;
			Assert.Equal(bytes, File.ReadAllBytes(exe));
			Assert.False(new LaaFile(exe).LargeAddressAware);

			file.WriteCharacteristics(true);
			bytes[at] |= 0x20;
			Assert.Equal(bytes, File.ReadAllBytes(exe));
			Assert.True(file.LargeAddressAware);
			Assert.True(new LaaFile(exe).LargeAddressAware);
		}

		[Fact]
		public void BasicModeSavesTheFlagOfTheDroppedFile()
		{
			string exe = Exe("a.exe", false);
			Main form = Open();
			TextBox path = Find<TextBox>(form, "txtPath");
			CheckBox box = Find<CheckBox>(form, "chkLargeAddressAware");
			Button save = Find<Button>(form, "btnSave");

			// A path that does not exist disables both the box and Save.
			path.Text = Path.Combine(_Dir, "missing.exe");
			Assert.False(box.Enabled || save.Enabled);

			Drop(path, exe);
			Assert.True(box.Enabled && save.Enabled);
			Assert.False(box.Checked);

			box.Checked = true;
			save.PerformClick();
			Assert.True(new LaaFile(exe).LargeAddressAware);
			Assert.Equal("The update has been performed successfully.", Status(form));
			// After saving, both are disabled again until another file is chosen.
			Assert.False(box.Enabled || save.Enabled);
		}

		[Fact]
		public void AddingTakesDroppedExesAndFolderFilesRecursively()
		{
			// b sits in a subfolder and notes.txt is not an executable, so it must be filtered out
			// of both the drop and the folder scan.
			string a = Exe("a.exe", false), b = Exe(Path.Combine("sub", "b.exe"), false);
			string text = Path.Combine(_Dir, "sub", "notes.txt");
			File.WriteAllText(text, "");
			Main form = Open();
			Click(form, "Mode", "Advanced");

			Drop(Find<ListView>(form, "lvFiles"), a, text);
			Assert.Equal(new[] { a }, Column(List(form, 1), 0));

			// The code behind the Files in Folder Recursive... dialog.
			typeof(Main).GetMethod("HarvestDirectory", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { _Dir });
			// Two rows, not three: a, already listed, is not added a second time by the scan.
			Assert.Equal(new[] { a, b }, Column(List(form, 2), 0).OrderBy(p => p));
		}

		[Fact]
		public void ColumnClicksSortAscendingThenDescending()
		{
			// Created and opened out of order, so the unsorted list is b, a, c.
			string b = Exe("b.exe", true), a = Exe("a.exe", false), c = Exe("c.exe", false);
			Main form = Open(b, a, c);
			Click(form, "Mode", "Advanced");
			ListView lv = List(form, 3);

			Raise(lv, "OnColumnClick", new ColumnClickEventArgs(0));
			Assert.Equal(new[] { a, b, c }, Column(lv, 0));
			// A second click on the same column turns the order to descending.
			Raise(lv, "OnColumnClick", new ColumnClickEventArgs(0));
			Assert.Equal(new[] { c, b, a }, Column(lv, 0));
			// A click on a new column starts again at ascending; "False" sorts before "True".
			Raise(lv, "OnColumnClick", new ColumnClickEventArgs(1));
			Assert.Equal(new[] { "False", "False", "True" }, Column(lv, 1));
		}

		[Fact]
		public void SelectMenuChecksTheMatchingRows()
		{
			string a = Exe("a.exe", true), b = Exe("b.exe", false);
			Main form = Open(a, b);
			Click(form, "Mode", "Advanced");
			ListView lv = List(form, 2);

			Click(form, "Select", "Large Address Aware");
			Assert.Equal(new[] { a }, Checked(lv));
			Click(form, "Select", "Invert Selection");
			Assert.Equal(new[] { b }, Checked(lv));
			Click(form, "Select", "All");
			Assert.Equal(new[] { a, b }, Checked(lv));
			Click(form, "Select", "Non-Large Address Aware");
			Assert.Equal(new[] { b }, Checked(lv));
			Click(form, "Select", "None");
			Assert.Empty(Checked(lv));

			Click(form, "Mode", "Intermediate");
			Click(form, "Select All");
			Assert.Equal(new[] { a, b }, Checked(lv));
			// After the switch both files differ from their recorded originals, so Non-Original
			// checks both and Original checks none.
			Click(form, "Switch Large Address Aware");
			Assert.False(new LaaFile(a).LargeAddressAware);
			Assert.True(new LaaFile(b).LargeAddressAware);
			Click(form, "Select", "Non-Original");
			Assert.Equal(new[] { a, b }, Checked(lv));
			Click(form, "Select", "Original");
			Assert.Empty(Checked(lv));
		}

		[Fact]
		public void WithSelectedWritesOnlyTheCheckedFiles()
		{
			string a = Exe("a.exe", false), b = Exe("b.exe", false);
			Main form = Open(a, b);
			Click(form, "Mode", "Advanced");
			ListView lv = List(form, 2);

			Row(lv, a).Checked = true;
			Click(form, "With Selected", "Force Large Address Aware");
			Assert.True(new LaaFile(a).LargeAddressAware);
			Assert.False(new LaaFile(b).LargeAddressAware);
			// Column 1 is the file's current flag and column 2 the original recorded when it was
			// added.
			Assert.Equal(new[] { "True", "False" }, new[] { Row(lv, a).SubItems[1].Text, Row(lv, a).SubItems[2].Text });

			Row(lv, a).Checked = true;
			Click(form, "With Selected", "Set to Original");
			Assert.False(new LaaFile(a).LargeAddressAware);

			Row(lv, a).Checked = true;
			// Changes only the recorded original; the file itself keeps its flag.
			Click(form, "With Selected", "Set Original to True");
			Assert.Equal("True", Row(lv, a).SubItems[2].Text);
			Assert.False(new LaaFile(a).LargeAddressAware);

			// Only rows still at their original are flipped: a is not, b is.
			Row(lv, a).Checked = true;
			Row(lv, b).Checked = true;
			Click(form, "With Selected", "Set to Opposite of Original");
			Assert.False(new LaaFile(a).LargeAddressAware);
			Assert.True(new LaaFile(b).LargeAddressAware);

			Row(lv, b).Checked = true;
			Click(form, "With Selected", "Remove Large Address Aware");
			Assert.False(new LaaFile(b).LargeAddressAware);
		}

		[Fact]
		public void RemoveKeepsHistoryUnlessFromListAndHistory()
		{
			// a is removed from the list only, b from list and history, and c by Remove All; the
			// history keeps a and c.
			string a = Exe("a.exe", false), b = Exe("b.exe", false), c = Exe("c.exe", false);
			Main form = Open(a, b, c);
			Click(form, "Mode", "Advanced");
			ListView lv = List(form, 3);

			Row(lv, a).Checked = true;
			Click(form, "Remove", "Selected");
			Row(lv, b).Checked = true;
			Click(form, "Remove", "From List and History", "Selected");
			Assert.Equal(new[] { c }, Column(lv, 0));
			Click(form, "Remove", "All");
			// Asserts the list is empty.
			List(form, 0);

			// Load Previous Files lists what the history kept.
			Click(form, "Options", "Load Previous Files");
			Assert.Equal(new[] { a, c }, Column(List(form, 2), 0).OrderBy(p => p));
		}

		[Fact]
		public void SettingsAreSavedAtEveryCloseAndRestored()
		{
			string a = Exe("a.exe", false);
			Main form = Open(a);
			// Load Previous Files is a check item; while on, Basic mode is disabled.
			Click(form, "Options", "Load Previous Files");
			Assert.True(Menu(form, "Add Files...").Available);
			Assert.False(Menu(form, "Mode", "Basic").Enabled);
			Click(form, "Mode", "Advanced");
			form.Size = new Size(700, 400);
			form.Close();

			// The reopened form restores the mode, the option, the size and the listed file from
			// settings saved at close.
			form = Open();
			Assert.True(Menu(form, "Add").Available);
			Assert.True(Menu(form, "Options", "Load Previous Files").Checked);
			Assert.False(Menu(form, "Mode", "Basic").Enabled);
			Assert.Equal(new Size(700, 400), form.Size);
			ListView lv = List(form, 1);
			Assert.Equal(new[] { a, "False", "False" }, Column(lv, 0).Concat(Column(lv, 1)).Concat(Column(lv, 2)));
			// Clears the history, so the next form starts with no originals.
			Click(form, "Remove", "From List and History", "All");
			form.Close();

			form = Open();
			Assert.Empty((Dictionary<string, bool>)Field(form, "_Originals"));
			// The option was saved as on, so this click turns it off, which enables Basic again.
			Click(form, "Options", "Load Previous Files");
			Assert.False(Menu(form, "Options", "Load Previous Files").Checked);
			Assert.True(Menu(form, "Mode", "Basic").Enabled);
		}

		[Fact]
		public void UnreadableSettingsAreDeletedAndTheDefaultsUsed()
		{
			string a = Exe("a.exe", false);
			// Opened only to learn the settings path.
			Open().Dispose();
			// A file cut short after the first history entry.
			using (BinaryWriter w = new BinaryWriter(File.Create(_SettingsPath)))
			{
				w.Write((byte)AppMode.Advanced);
				w.Write(900);
				w.Write(700);
				// The count promises two entries but only one follows, so reading stops at the end
				// of the stream.
				w.Write(2);
				w.Write(a);
				w.Write(true);
			}

			Main form = Open();
			// The unreadable file is deleted and the /proc check shows the form left no handle on
			// it.
			Assert.False(File.Exists(_SettingsPath));
			// Windows deletes no file that is still open, so the read closes it first.
			Assert.DoesNotContain(OpenFiles(), f => f.StartsWith(_SettingsPath));
			// Defaults after the failed read: Basic mode, no originals and a 600 by 300 size.
			Assert.True(Find<TableLayoutPanel>(form, "tlpMain").Visible);
			Assert.Empty((Dictionary<string, bool>)Field(form, "_Originals"));
			Assert.Equal(new Size(600, 300), (Size)Field(form, "_Size"));
		}
	}
}
