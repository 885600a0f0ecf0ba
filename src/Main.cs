/*
 * Lets the user pick Windows executables and view or change each one's large-address-aware flag,
 * in a single-file Basic layout or in a checkable list in the Intermediate and Advanced modes.
 * AddFile starts a worker thread per new path, and the worker appends an LaaFile to the shared
 * _Files list under a lock on that list. It then raises ThreadAddFileCompleted, whose handler
 * moves onto the UI thread and rebuilds the list view through RefreshFiles. RefreshFiles also
 * records, in _Originals, the flag first seen for each path, and the "Original" column and
 * commands compare against that record. The mode, window size, that history, the last folder and
 * one option are read from a settings file by the constructor and rewritten on close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace LargeAddressAware
{
	/// <summary>
	/// Carries no arguments, so the handler rereads the whole file list rather than a single new
	/// entry.
	/// </summary>
	public delegate void ThreadAddFileCompleteHandler();

	public partial class Main : Form
	{
		/// <summary>
		/// Shared with the worker threads, so every add and remove locks this list object. In Basic
		/// mode it holds at most the one file named in txtPath, at index 0.
		/// </summary>
		List<LaaFile> _Files = new List<LaaFile>();
		/// <summary>
		/// Path to the flag value treated as that file's original. It is persisted across runs and
		/// outlives a file's removal from the list, unless the user picks "From List and History".
		/// </summary>
		Dictionary<string, bool> _Originals = new Dictionary<string, bool>();

		ListViewColumnSorter _ColumnSorter = new ListViewColumnSorter();

		public event ThreadAddFileCompleteHandler ThreadAddFileCompleted;

		/// <summary>
		/// Stored in the settings file as a single byte.
		/// </summary>
		AppMode _Mode;

		/// <summary>
		/// CodeBase is a file URI naming the program's own folder, so its local path is used.
		/// </summary>
		readonly string SETTINGS_PATH = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), "settings.sav");
		/// <summary>
		/// Window size used by the two list modes. Basic always uses a fixed 450 by 250, so only
		/// list-mode sizes are recorded here.
		/// </summary>
		Size _Size = new Size(600, 300);
		/// <summary>
		/// Only the UI thread adds to or prunes this list. Workers never touch it.
		/// </summary>
		List<Thread> _Threads = new List<Thread>();

		const string EXT_PAT_LONG = "Executables (*.exe)|*.exe";
		/// <summary>
		/// Search pattern for Directory.GetFiles. A three-letter extension pattern also matches
		/// longer extensions that begin with it, such as ".exe1".
		/// </summary>
		const string EXT_PAT_SHORT = "*.exe";
		/// <summary>
		/// The drop filter's EndsWith is case-sensitive, so a dropped name ending in ".EXE" is
		/// skipped.
		/// </summary>
		const string EXT_PAT = ".exe";

		string _DefaultDirectory = "";

		/// <summary>
		/// Walks backwards so that RemoveAt never shifts an index the loop has yet to visit.
		/// </summary>
		void RemoveRetiredThreads()
		{
			for (int i = _Threads.Count - 1; i >= 0; i--)
			{
				if (_Threads[i].ThreadState == ThreadState.Stopped || _Threads[i].ThreadState == ThreadState.Aborted) _Threads.RemoveAt(i);
			}
		}

		/// <summary>
		/// Stops every tracked worker before the settings are written, so none can still be adding
		/// a file during the save.
		/// </summary>
		void AbortThreads()
		{
			for (int i = _Threads.Count - 1; i >= 0; i--)
			{
				_Threads[i].Abort();
			}
		}

		/// <summary>
		/// Order matters: controls first, then the sorter, then settings, command-line files,
		/// history files, waiting for the workers, choosing the mode, and finally attaching the
		/// completion handler.
		/// </summary>
		public Main(string[] args)
		{
			InitializeComponent();

			lvFiles.ListViewItemSorter = _ColumnSorter;
			
			if (File.Exists(SETTINGS_PATH))
			{
				FileStream fs = null;
				try
				{
					// Layout: mode byte, width and height as Int32, an Int32 count, then that many
					// path/bool pairs, then optionally the default directory string and the
					// load-previous flag. Files ending before the optional tail still load. Any
					// read failure closes and deletes the file, so the defaults stay in place.
					fs = new FileStream(SETTINGS_PATH, FileMode.Open, FileAccess.Read);
					BinaryReader b = new BinaryReader(fs);
					
					// A stored value that is neither Advanced nor Intermediate falls to the
					// default branch of the mode switch below.
					_Mode = (AppMode)b.ReadByte();
					_Size.Width = b.ReadInt32();
					_Size.Height = b.ReadInt32();
					
					int count = b.ReadInt32();
					for (int i = 0; i < count; i++)
					{
						// A duplicate path makes Add throw, which sends control to the catch below
						// and discards the whole file.
						_Originals.Add(b.ReadString(), b.ReadBoolean());
					}
					
					// These position checks let an older, shorter file load, keeping the defaults
					// for any trailing fields it lacks.
					if (fs.Position != fs.Length)
					{
						_DefaultDirectory = b.ReadString();
						
						if (fs.Position != fs.Length)
						{
							mmOptionsLoadPreviousFiles.Checked = b.ReadBoolean();
						}
					}
					
					b.Close();
					fs.Close();
				}
				catch
				{
					// Resets everything that may have been partly filled before the failure.
					if (fs != null) fs.Close();
					File.Delete(SETTINGS_PATH);
					_Mode = AppMode.Basic;
					_Size = new Size(600, 300);
					_Originals.Clear();
					_DefaultDirectory = "";
					mmOptionsLoadPreviousFiles.Checked = false;
				}
			}

			// Only paths that exist are queued, and each one loads on its own worker.
			foreach (string arg in args)
			{
				if (File.Exists(arg)) AddFile(arg);
			}

			if (mmOptionsLoadPreviousFiles.Checked)
			{
				// Basic shows a single file, so it stays disabled while the whole history is being
				// loaded.
				mmModeBasic.Enabled = false;
				LoadPreviousFiles();
			}
			// The mode below counts the files, and a worker finishing before the form's handle
			// exists would refresh the list from its own thread, so every worker is waited for.
			foreach (Thread t in _Threads) t.Join();

			switch (_Mode)
			{
				case AppMode.Advanced:
					SwitchMode(mmModeAdvanced, new EventArgs());
					break;

				case AppMode.Intermediate:
					SwitchMode(mmModeIntermediate, new EventArgs());
					break;

				default:
					// Example: a saved Basic mode started with two existing files on the command
					// line opens in Intermediate. Because SwitchMode sets _Mode, that new mode is
					// also what gets saved.
					if (_Files.Count > 1)
					{
						SwitchMode(mmModeIntermediate, new EventArgs());
					}
					else if (mmOptionsLoadPreviousFiles.Checked)
					{
						SwitchMode(mmModeIntermediate, new EventArgs());
					}
					else
					{
						SwitchMode(mmModeBasic, new EventArgs());
					}
					break;
			}

			// The workers above finished before this handler is attached. The RefreshFiles call
			// below picks their files up.
			this.ThreadAddFileCompleted += new ThreadAddFileCompleteHandler(ThreadAddFileComplete);

			// Besides filling the view, this records the current flag as the original for any path
			// not yet in the history.
			RefreshFiles();
		}

		private void Main_FormClosing(object sender, FormClosingEventArgs e)
		{
			AbortThreads();

			RemoveRetiredThreads();

			// Written at every close, so an emptied history, the mode and the option are kept too.
			// The list window's size is kept from a list mode.
			if (_Mode != AppMode.Basic) _Size = this.Size;

			// FileMode.Create truncates the old file, so a shorter history leaves no stale entries
			// behind it.
			FileStream fs = new FileStream(SETTINGS_PATH, FileMode.Create, FileAccess.Write);
			BinaryWriter b = new BinaryWriter(fs);

			// The write order must match the constructor's reads exactly: byte, three Int32
			// values, the pairs, a string, then a bool.
			b.Write((byte)_Mode);
			b.Write(_Size.Width);
			b.Write(_Size.Height);

			b.Write(_Originals.Count);
			foreach (string key in _Originals.Keys)
			{
				b.Write(key);
				b.Write(_Originals[key]);
				b.Flush();
			}

			b.Write(_DefaultDirectory);
			b.Write(mmOptionsLoadPreviousFiles.Checked);

			b.Flush();
			b.Close();
			fs.Close();
		}

		/// <summary>
		/// Clicking the current sort column reverses its order, while clicking a new column starts
		/// it ascending. Example: clicking LAA twice sorts ascending, then descending.
		/// </summary>
		private void SortColumn(object sender, ColumnClickEventArgs e)
		{
			if (e.Column == _ColumnSorter.SortColumn)
			{
				if (_ColumnSorter.Order == SortOrder.Ascending)
				{
					_ColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					_ColumnSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				_ColumnSorter.SortColumn = e.Column;
				_ColumnSorter.Order = SortOrder.Ascending;
			}

			ListView sortLv = (ListView)sender;
			sortLv.Sort();
		}

		private void SwitchMode(object sender, EventArgs e)
		{
			// Chooses the mode by the sender's caption, so any caption not listed here produces
			// Basic.
			ToolStripDropDownItem ddi = (ToolStripDropDownItem)sender;
			switch (ddi.Text)
			{
				case "Advanced":
					_Mode = AppMode.Advanced;
					mmAdd.Visible = true;
					mmSelect.Visible = true;
					mmDo.Visible = true;
					mmRemove.Visible = true;
					// Intermediate shows these three shortcut items instead of the full Add,
					// Select, With Selected and Remove menus.
					mmIAddFiles.Visible = false;
					mmISelectAll.Visible = false;
					mmISwitchLaa.Visible = false;
					lvFiles.Visible = true;
					tlpMain.Visible = false;
					this.MinimumSize = new Size(600, 300);
					// A zero size removes the upper limit on the window that Basic mode had set.
					this.MaximumSize = new Size(0, 0);
					this.Size = _Size;
					RefreshFiles();
					break;

				case "Intermediate":
					_Mode = AppMode.Intermediate;
					mmAdd.Visible = false;
					mmSelect.Visible = false;
					mmDo.Visible = false;
					mmRemove.Visible = false;
					mmIAddFiles.Visible = true;
					mmISelectAll.Visible = true;
					mmISwitchLaa.Visible = true;
					lvFiles.Visible = true;
					tlpMain.Visible = false;
					this.MinimumSize = new Size(600, 300);
					this.MaximumSize = new Size(0, 0);
					this.Size = _Size;
					RefreshFiles();
					break;

				default:
					_Mode = AppMode.Basic;
					mmAdd.Visible = false;
					mmSelect.Visible = false;
					mmDo.Visible = false;
					mmRemove.Visible = false;
					mmIAddFiles.Visible = false;
					mmISelectAll.Visible = false;
					mmISwitchLaa.Visible = false;
					lvFiles.Visible = false;
					tlpMain.Visible = true;
					this.MinimumSize = new Size(450, 250);
					this.MaximumSize = new Size(450, 250);
					this.Size = new Size(450, 250);
					// A changed path raises txtPath_TextChanged, which clears the list and reloads
					// only this file.
					if (_Files.Count > 0) txtPath.Text = _Files[0].Path;
					break;
			}
		}

		private void RefreshFiles()
		{
			// The view is rebuilt from scratch on every call, so any row checks are lost.
			lvFiles.Items.Clear();
			// Workers may be adding files, so the list is read once under their lock.
			LaaFile[] files;
			lock (_Files) files = _Files.ToArray();
			for (int i = 0; i < files.Length; i++)
			{
				int pathI;
				try
				{
					pathI = lvFiles.Items.IndexOfKey(files[i].Path);
				}
				catch
				{
					pathI = -1;
				}

				bool original = files[i].LargeAddressAware;

				try
				{
					// The dictionary indexer throws when the path is missing. The catch then
					// records the current flag, so the first sighting of a path defines its
					// original.
					original = _Originals[files[i].Path];
				}
				catch
				{
					_Originals.Add(files[i].Path, original);
				}

				if (pathI == -1)
				{
					// Sub-items are path, LAA and original, with the flags written as "True" or
					// "False" by Boolean.ToString. The Select and Do handlers compare against
					// those exact strings.
					lvFiles.Items.Add(new ListViewItem(new string[] { files[i].Path, files[i].LargeAddressAware.ToString(), original.ToString() }));
				}
				else
				{
					lvFiles.Items[pathI].SubItems[1].Text = files[i].LargeAddressAware.ToString();
					lvFiles.Items[pathI].SubItems[2].Text = original.ToString();
				}
			}

			RemoveRetiredThreads();
		}

		/// <summary>
		/// A linear, case-sensitive match that returns -1 when the path is absent. The lock is
		/// re-entrant, so ThreadAddFile can call this while already holding it.
		/// </summary>
		int IndexOfFile(string path)
		{
			int fileI = -1;
			lock (_Files)
			{
				for (int i = 0; i < _Files.Count; i++)
				{
					if (_Files[i].Path == path)
					{
						fileI = i;
						break;
					}
				}
			}

			return fileI;
		}

		void ThreadAddFileComplete()
		{
			if (this.InvokeRequired)
			{
				try
				{
					// Invoke runs this method again, synchronously, on the UI thread. Exceptions
					// are ignored, for example when the form's handle no longer exists.
					this.Invoke(new ThreadAddFileCompleteHandler(ThreadAddFileComplete));
				}
				catch
				{

				}
				return;
			}

			RefreshFiles();
		}

		void ThreadAddFile(object path)
		{
			// The LaaFile is built on the worker thread, outside the lock.
			LaaFile lFile = new LaaFile((string)path);
			// Checked again here, in one step with the add, because two workers started for the
			// same path can both pass the check in AddFile.
			lock (_Files)
			{
				if (IndexOfFile(lFile.Path) != -1) return;
				_Files.Add(lFile);
			}
			// Raised outside the lock, since the handler Invokes onto the UI thread.
			if (ThreadAddFileCompleted != null) ThreadAddFileCompleted();
		}

		void AddFile(string path)
		{
			// Returns before the file is actually in the list, so a caller that needs the file
			// must wait for the worker.
			if (IndexOfFile(path) == -1)
			{
				Thread t = new Thread(new ParameterizedThreadStart(ThreadAddFile));
				t.Start(path);
				_Threads.Add(t);
			}
		}

		private void AddFiles(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.AddExtension = false;
			ofd.AutoUpgradeEnabled = true;
			ofd.CheckFileExists = true;
			ofd.CheckPathExists = true;
			ofd.DefaultExt = EXT_PAT;
			ofd.DereferenceLinks = true;
			ofd.Filter = EXT_PAT_LONG;
			ofd.Multiselect = true;
			// The result is not checked; when the dialog is cancelled FileNames is empty and the
			// loop does nothing.
			ofd.ShowDialog();

			for (int i = 0; i < ofd.FileNames.Length; i++)
			{
				AddFile(ofd.FileNames[i]);
			}
		}

		private void AddFilesFolder(object sender, EventArgs e)
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			fbd.ShowNewFolderButton = false;
			fbd.SelectedPath = _DefaultDirectory;

			DialogResult dr = fbd.ShowDialog();
			if (fbd.SelectedPath.Length > 0 && dr == DialogResult.OK)
			{
				_DefaultDirectory = fbd.SelectedPath;
				// Collects only the top level of the chosen folder.
				string[] files = Directory.GetFiles(fbd.SelectedPath, EXT_PAT_SHORT);
				foreach (string file in files)
				{
					AddFile(file);
				}
			}
		}

		private void AddFilesFolderRecursive(object sender, EventArgs e)
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			fbd.ShowNewFolderButton = false;
			fbd.SelectedPath = _DefaultDirectory;

			DialogResult dr = fbd.ShowDialog();
			if (fbd.SelectedPath.Length > 0 && dr == DialogResult.OK)
			{
				_DefaultDirectory = fbd.SelectedPath;
				HarvestDirectory(fbd.SelectedPath);
			}
		}

		/// <summary>
		/// Depth-first: subfolders are visited before this folder's own files. An exception from
		/// GetDirectories or GetFiles, such as a denied folder, ends the whole walk.
		/// </summary>
		void HarvestDirectory(string path)
		{
			string[] dirs = Directory.GetDirectories(path);
			foreach (string dir in dirs)
			{
				HarvestDirectory(dir);
			}

			string[] files = Directory.GetFiles(path, EXT_PAT_SHORT);
			foreach (string file in files)
			{
				AddFile(file);
			}
		}

		private void SelectAll(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++) lvFiles.Items[i].Checked = true;
		}

		private void SelectNone(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++) lvFiles.Items[i].Checked = false;
		}

		private void SelectInvert(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++) lvFiles.Items[i].Checked = !lvFiles.Items[i].Checked;
		}

		private void SelectLaa(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				// Marks rows whose LAA column reads "True" and unmarks all the others.
				if (lvFiles.Items[i].SubItems[1].Text == "True")
				{
					lvFiles.Items[i].Checked = true;
				}
				else
				{
					lvFiles.Items[i].Checked = false;
				}
			}
		}

		private void SelectNonLaa(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				if (lvFiles.Items[i].SubItems[1].Text == "False")
				{
					lvFiles.Items[i].Checked = true;
				}
				else
				{
					lvFiles.Items[i].Checked = false;
				}
			}
		}

		private void SelectOriginal(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				// A row counts as original when its current flag text equals its recorded original
				// text.
				if (lvFiles.Items[i].SubItems[1].Text == lvFiles.Items[i].SubItems[2].Text)
				{
					lvFiles.Items[i].Checked = true;
				}
				else
				{
					lvFiles.Items[i].Checked = false;
				}
			}
		}

		private void SelectNonOriginal(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				if (lvFiles.Items[i].SubItems[1].Text != lvFiles.Items[i].SubItems[2].Text)
				{
					lvFiles.Items[i].Checked = true;
				}
				else
				{
					lvFiles.Items[i].Checked = false;
				}
			}
		}

		private void DoForceLaa(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				if (lvFiles.Items[i].Checked == true)
				{
					// Rows are matched back to _Files by path, which is the row's first column.
					int fi = IndexOfFile(lvFiles.Items[i].Text);
					if (!_Files[fi].LargeAddressAware) _Files[fi].WriteCharacteristics(true);
				}
			}
			RefreshFiles();
		}

		private void DoRemoveLaa(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				if (lvFiles.Items[i].Checked == true)
				{
					int fi = IndexOfFile(lvFiles.Items[i].Text);
					if (_Files[fi].LargeAddressAware) _Files[fi].WriteCharacteristics(false);
				}
			}
			RefreshFiles();
		}

		private void DoSwitchLaa(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				if (lvFiles.Items[i].Checked == true)
				{
					int fi = IndexOfFile(lvFiles.Items[i].Text);
					if (_Files[fi].LargeAddressAware)
					{
						_Files[fi].WriteCharacteristics(false);
					}
					else
					{
						_Files[fi].WriteCharacteristics(true);
					}
				}
			}
			RefreshFiles();
		}

		private void DoSetOriginal(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				// Only rows that differ from their original are written. Example: LAA "True" with
				// Original "False" writes false.
				if (lvFiles.Items[i].Checked == true && lvFiles.Items[i].SubItems[1].Text != lvFiles.Items[i].SubItems[2].Text)
				{
					int fi = IndexOfFile(lvFiles.Items[i].Text);
					if (lvFiles.Items[i].SubItems[2].Text == "True")
					{
						_Files[fi].WriteCharacteristics(true);
					}
					else
					{
						_Files[fi].WriteCharacteristics(false);
					}
				}
			}
			RefreshFiles();
		}

		private void DoSetOppositeOriginal(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				// Only rows still at their original are written, each with the opposite value.
				if (lvFiles.Items[i].Checked == true && lvFiles.Items[i].SubItems[1].Text == lvFiles.Items[i].SubItems[2].Text)
				{
					int fi = IndexOfFile(lvFiles.Items[i].Text);
					if (lvFiles.Items[i].SubItems[2].Text == "True")
					{
						_Files[fi].WriteCharacteristics(false);
					}
					else
					{
						_Files[fi].WriteCharacteristics(true);
					}
				}
			}
			RefreshFiles();
		}

		private void DoSetOriginalTrue(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				if (lvFiles.Items[i].Checked == true)
				{
					// Changes only the recorded original; the file itself is not touched.
					_Originals[lvFiles.Items[i].Text] = true;
				}
			}
			RefreshFiles();
		}

		private void DoSetOriginalFalse(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				if (lvFiles.Items[i].Checked == true)
				{
					_Originals[lvFiles.Items[i].Text] = false;
				}
			}
			RefreshFiles();
		}

		private void RemoveAll(object sender, EventArgs e)
		{
			// The history in _Originals is kept, so these paths are still saved and can be
			// reloaded.
			lock (_Files) _Files.Clear();
			RefreshFiles();
		}

		private void RemoveSelected(object sender, EventArgs e)
		{
			// The view is not refreshed until the loop ends, so row indexes stay fixed while
			// _Files shrinks. Each row's file index is therefore looked up fresh.
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				if (lvFiles.Items[i].Checked == true)
				{
					int fi = IndexOfFile(lvFiles.Items[i].Text);
					lock (_Files) _Files.RemoveAt(fi);
				}
			}
			RefreshFiles();
		}

		private void mmRemoveCompletelySelected_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				if (lvFiles.Items[i].Checked == true)
				{
					int fi = IndexOfFile(lvFiles.Items[i].Text);
					// Dropping the history entry also keeps the path out of the saved settings and
					// out of "Load Previous Files".
					_Originals.Remove(_Files[fi].Path);
					lock (_Files) _Files.RemoveAt(fi);
				}
			}
			RefreshFiles();
		}

		private void mmRemoveCompletelyAll_Click(object sender, EventArgs e)
		{
			// Processes every row, whether or not it is checked.
			for (int i = 0; i < lvFiles.Items.Count; i++)
			{
				int fi = IndexOfFile(lvFiles.Items[i].Text);
				_Originals.Remove(_Files[fi].Path);
				lock (_Files) _Files.RemoveAt(fi);
			}
			RefreshFiles();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.AddExtension = false;
			ofd.AutoUpgradeEnabled = true;
			ofd.CheckFileExists = true;
			ofd.CheckPathExists = true;
			ofd.DefaultExt = EXT_PAT;
			ofd.DereferenceLinks = true;
			ofd.Filter = EXT_PAT_LONG;
			ofd.Multiselect = false;
			ofd.ShowDialog();

			if (ofd.FileName.Length > 0)
			{
				// Setting the text raises txtPath_TextChanged, which performs the load.
				txtPath.Text = ofd.FileName;
			}
		}

		private void txtPath_TextChanged(object sender, EventArgs e)
		{
			if (File.Exists(txtPath.Text))
			{
				// Clearing the list first guarantees that AddFile starts a worker, even when this
				// path was already loaded.
				lock (_Files) _Files.Clear();
				AddFile(txtPath.Text);
				while (_Files.Count == 0) Thread.Sleep(100);
				// The loop above blocks the UI thread, polling every 100 ms. The worker adds the
				// file before raising its event, so the loop ends even though that event's Invoke
				// is waiting on this thread.
				chkLargeAddressAware.Checked = _Files[0].LargeAddressAware;
				chkLargeAddressAware.Enabled = true;
				btnSave.Enabled = true;
				lblStatus.Text = "The file has been loaded.  Check or uncheck the box then click on save.";
			}
			else
			{
				chkLargeAddressAware.Enabled = false;
				btnSave.Enabled = false;
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (_Files.Count > 0)
			{
				_Files[0].WriteCharacteristics(chkLargeAddressAware.Checked);
				lblStatus.Text = "The update has been performed successfully.";
				// An empty path fails File.Exists in txtPath_TextChanged, which disables the
				// checkbox and the Save button.
				txtPath.Text = "";
				lock (_Files) _Files.Clear();
			}
		}

		private void DragEnter(object sender, DragEventArgs e)
		{
			// Shared by the path box and the list. Only file drops get an effect; anything else
			// keeps the default, so no drop event follows.
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				e.Effect = DragDropEffects.All;
			}
		}

		private void lvFiles_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
			// Starts at the current size and loses one for each skipped file. Example: with 3
			// files in the list, dropping a.exe and b.txt gives 2, which differs from at least 3,
			// so the view refreshes. Workers that finish later refresh through their own event.
			int count = _Files.Count;

			foreach (string file in files)
			{
				if (file.EndsWith(EXT_PAT))
				{
					AddFile(file);
				}
				else
				{
					count--;
				}
			}

			if (count != _Files.Count)
			{
				RefreshFiles();
			}
		}

		private void txtPath_DragDrop(object sender, DragEventArgs e)
		{
			string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

			if (files.Length > 0)
			{
				// Only the first dropped path is used, and its extension is not checked here.
				txtPath.Text = files[0];
			}
		}

		private void mmOptionsLoadPreviousFiles_Click(object sender, EventArgs e)
		{
			// Turning the option off re-enables Basic but leaves the loaded files in the list.
			if (mmOptionsLoadPreviousFiles.Checked)
			{
				mmModeBasic.Enabled = true;
				mmOptionsLoadPreviousFiles.Checked = false;
			}
			else
			{
				// Basic cannot show many files, so the form moves to Intermediate before the
				// history is loaded.
				if (_Mode == AppMode.Basic) SwitchMode(mmModeIntermediate, new EventArgs());
				mmModeBasic.Enabled = false;
				mmOptionsLoadPreviousFiles.Checked = true;

				LoadPreviousFiles();
			}
		}

		void LoadPreviousFiles()
		{
			foreach (KeyValuePair<string, bool> file in _Originals)
			{
				// Paths that no longer exist stay in the history but are not loaded.
				if (File.Exists(file.Key)) AddFile(file.Key);
			}
		}
	}
}
