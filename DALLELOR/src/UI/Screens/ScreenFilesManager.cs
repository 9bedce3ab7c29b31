/*
 * Runs the document vault screen. It lists vault items of the selected category in a three-column
 * grid next to a category list. From here the user encrypts files or folders into the vault,
 * decrypts them back out, changes categories, exports or imports the whole vault as a zip, and
 * runs the export that comes before uninstalling. Long jobs run on BackgroundWorkers: each one
 * starts the ScanGif animation, writes percentages into lbAsScanGif, and in its completion handler
 * stops the animation, saves through Main.Quarantine and rebuilds the grid with UpdateGui. The
 * import, decryption and zip workers block each other and most buttons through IsBusy checks.
 * Decryption drains checkedQueue one item per _bwExport run, and the save-location flags are
 * shared between OnUnlockQuarantine, ProcessCheckedQueue and the completion handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DALLELOR.Properties;
using DALLELOR.Translation;
using DALLELOR.UI.ListView;
using DALLELOR.UI.Popups;
using Setup;
using Util;
using Util.Quarantine;
using Microsoft.Win32;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace DALLELOR.UI.Screens
{
	/// <summary>
	/// Main is set from outside after construction, so the constructor cannot use it. Several
	/// handlers check it for null, but others dereference it directly.
	/// </summary>
	public class ScreenFilesManager : UserControl, ICentralized
	{
		/// <summary>
		/// Tags put on sub-items by AddItemToList: Left marks the checkbox on the name cell and
		/// Right marks the pen on the size cell. OnListItemChanged dispatches on these tags and
		/// ignores any cell that has no tag.
		/// </summary>
		private enum Col
		{
			Left,
			Right
		}

		/// <summary>
		/// Carries the zip or folder path and the operation to _worker.
		/// </summary>
		internal class Args
		{
			/// <summary>
			/// Selects the branch taken in worker_DoWork. worker_RunWorkerCompleted compares the
			/// worker's result string with Uninstall.ToString().
			/// </summary>
			public enum Options
			{
				Export,
				Import,
				Uninstall
			}

			/// <summary>
			/// Holds a .zip target for Export, the chosen file for Import, and a folder under
			/// Documents for Uninstall.
			/// </summary>
			public string Path;

			public Options Option;
		}

		/// <summary>
		/// The owner window. It supplies Quarantine, the category prompts, dimming and screen
		/// switching.
		/// </summary>
		public MainWindow Main { get; set; }
		
		/// <summary>
		/// _bwExport decrypts one queued item per run. _bwImport encrypts picked files, a picked
		/// folder or the context-menu queue. _bwEdit only hands a row's item to its completion
		/// handler. _worker handles zip export, zip import and the uninstall export.
		/// </summary>
		private readonly BackgroundWorker _bwExport = new BackgroundWorker();
		private readonly BackgroundWorker _bwImport = new BackgroundWorker();
		private readonly BackgroundWorker _bwEdit = new BackgroundWorker();
		/// <summary>
		/// Drives the busy animation and is created in the constructor rather than here.
		/// </summary>
		private readonly BackgroundWorker _bwScanGif;
		private readonly BackgroundWorker _worker = new BackgroundWorker();
		/// <summary>
		/// Not readonly, because list_MouseOverCell replaces it with a new ToolTip.
		/// </summary>
		private ToolTip _tooltip;
		/// <summary>
		/// Set only by ToggleWorkspaceLocked. While it is true, both lists are empty and disabled.
		/// </summary>
		private bool _isWorkspaceLocked;

		/// <summary>
		/// Items waiting for decryption, drained one per export run.
		/// </summary>
		private Queue<QuarantineItem> checkedQueue;
		/// <summary>
		/// Starts at 0, the category that OnCategoryDelete refuses to remove. Imports place new
		/// items in this category and the grid shows only this category.
		/// </summary>
		private int selectedCategoryIndex;

		/// <summary>
		/// DPI-scaled widths kept so ListCategoryOnFooEvent can restore them, or shrink from them,
		/// without compounding earlier changes.
		/// </summary>
		private readonly int _listCategoryInitialWidthColumn0;
		private readonly int _listCategoryinitialWidthColumn1;

		#region Guide
		/// <summary>
		/// Rectangle that the guide overlay leaves uncovered, filled by GuidePunch.
		/// </summary>
		public int GuidePunchLocationX;
		public int GuidePunchLocationY;
		public int GuidePunchWidth;
		public int GuidePunchHeight;

		/// <summary>
		/// Second guide rectangle, used by the second vault guide panel.
		/// </summary>
		public int GuidePunchLocationX2Nd;
		public int GuidePunchLocationY2Nd;
		public int GuidePunchWidth2Nd;
		public int GuidePunchHeight2Nd;
		#endregion

		/// <summary>
		/// Double-click compares the first cell against this text to recognise the back row.
		/// </summary>
		private const string BackDots = "..";
		/// <summary>
		/// Folder chosen in the restore dialog. It is read only while useCustomSaveLocation is set.
		/// </summary>
		private string customSaveLocation;
		/// <summary>
		/// Set from the restore dialog result and cleared by ProcessCheckedQueue once the queue is
		/// empty. An item is exported only while one of the two flags is set.
		/// </summary>
		private bool useCustomSaveLocation;
		private bool useDefaultSaveLocation;

		/// <summary>
		/// Read by StartImportProgress and deleted after each import completes.
		/// </summary>
		private string QueueFile = Path.Combine(Setup.Helper.DocumentsFolder, "queue.txt");
		/// <summary>
		/// Lines read from QueueFile by StartImportProgress. The ContextMenu branch of
		/// bwImport_DoWork consumes them and then clears the list.
		/// </summary>
		private List<string> QueuedFiles;

		/// <summary>
		/// Column 2 (size) with isAscending false means the first build sorts by size, largest
		/// first.
		/// </summary>
		private int lastSelectedColumnIndex = 2;
		/// <summary>
		/// Starts false; OnColumnClicked flips it or resets it.
		/// </summary>
		private bool isAscending;

		private IContainer components;
		private PictureBox btnExportFilesVault;
		/// <summary>
		/// Grid of vault items. Column 0 holds the name and its checkbox, column 1 the type, column
		/// 2 the size and the edit pen.
		/// </summary>
		private GlacialList list;
		private PictureBox btnDelete;
		private PictureBox btnAddFile;
		/// <summary>
		/// Category names with their item totals. Its header checkboxes act as the add-category and
		/// delete-category buttons.
		/// </summary>
		private GlacialList listCategory;
		private ImageButton btnBack;
		private SearchCombo txtSearch;
		private SaveFileDialog dlgSaveQuarantine;
		private TransparentControl lbAsScanGif;
		private PictureBox btnEdit;
		private PictureBox btnAddFolder;
		private OpenFileDialog dlgAddQuarantine;
		private FolderBrowserDialog dlgFolderQuarantine;
		private FolderBrowserDialog dlgSaveToFolderQuarantine;
		/// <summary>
		/// Transparent hotspots over the category header icons. Their clicks are forwarded to the
		/// header handlers.
		/// </summary>
		private TransparentControl transpAddCat;
		private TransparentControl transpRemoveCat;
		private PictureBox btnImportFilesVault;
		private Label lTitle;
		private PictureBox btnLock;

		/// <summary>
		/// Scales designer sizes by MainWindow.DpiRatio, wires every worker and list event, applies
		/// localized texts and colours, then takes the guide rectangles from the final sizes.
		/// </summary>
		public ScreenFilesManager()
		{
			// Must run first, because every line below touches a control that this call creates.
			InitializeComponent();

			_tooltip = new ToolTip();

			// Example: a 220 px column at DpiRatio 1.5 becomes 330 px.
			list.Columns[0].Width = (int)(list.Columns[0].Width * MainWindow.DpiRatio);
			list.Columns[1].Width = (int)(list.Columns[1].Width * MainWindow.DpiRatio);
			list.Columns[2].Width = (int)(list.Columns[2].Width * MainWindow.DpiRatio);
			list.HeaderHeight = (int)(list.HeaderHeight * MainWindow.DpiRatio);
			list.ItemHeight = (int)(list.ItemHeight * MainWindow.DpiRatio);

			// Each scaled width is stored before it is applied, so later scrollbar changes start
			// from the scaled value.
			_listCategoryInitialWidthColumn0 = (int)(listCategory.Columns[0].Width * MainWindow.DpiRatio);
			listCategory.Columns[0].Width = _listCategoryInitialWidthColumn0;
			_listCategoryinitialWidthColumn1 = (int)(listCategory.Columns[1].Width * MainWindow.DpiRatio);
			listCategory.Columns[1].Width = _listCategoryinitialWidthColumn1;
			listCategory.HeaderHeight = (int)(listCategory.HeaderHeight * MainWindow.DpiRatio);
			listCategory.ItemHeight = (int)(listCategory.ItemHeight * MainWindow.DpiRatio);

			// Fires when the category list's vertical scrollbar appears or disappears.
			listCategory.VerticalScrollVisibilityChanged += ListCategoryOnFooEvent;

			// The ratio is cast to int before multiplying. At 1.5 the width stays 15, and at 2.0
			// it becomes 30.
			transpAddCat.Width = transpAddCat.Width * (int)MainWindow.DpiRatio;
			transpRemoveCat.Width = transpRemoveCat.Width * (int)MainWindow.DpiRatio;

			// Hidden until ScanGif shows it for a job.
			lbAsScanGif.Visible = false;
			_bwScanGif = new BackgroundWorker();

			_bwScanGif.DoWork += bwScanGif_DoWork;
			_bwScanGif.RunWorkerCompleted += bwScanGif_RunWorkerCompleted;
			// Cancellation is the only way the endless frame loop in bwScanGif_DoWork stops. Each
			// job's completion handler requests it.
			_bwScanGif.WorkerSupportsCancellation = true;

			// Progress reports go to bwExport_ProgressChanged, which writes the percentage into
			// lbAsScanGif.
			_bwExport.WorkerReportsProgress = true;
			_bwExport.WorkerSupportsCancellation = true;
			_bwExport.DoWork += bwExport_DoWork;
			_bwExport.ProgressChanged += bwExport_ProgressChanged;
			_bwExport.RunWorkerCompleted += bwExport_RunWorkerCompleted;

			_bwImport.WorkerReportsProgress = true;
			_bwImport.WorkerSupportsCancellation = true;
			_bwImport.DoWork += bwImport_DoWork;
			_bwImport.ProgressChanged += bwImport_ProgressChanged;
			_bwImport.RunWorkerCompleted += bwImport_RunWorkerCompleted;

			_worker.WorkerReportsProgress = true;
			_worker.WorkerSupportsCancellation = true;

			this._worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
			this._worker.ProgressChanged += new ProgressChangedEventHandler(this.worker_ProgressChanged);
			this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
			// _bwEdit reports no progress and cannot be cancelled. It only carries an item to its
			// completion handler.
			_bwEdit.DoWork += _bwEdit_DoWork;
			_bwEdit.RunWorkerCompleted += _bwEdit_RunWorkerCompleted;

			// A double-click opens a file, enters a folder, or goes up through the '..' row.
			list.DoubleClick += list_DoubleClick;

			// Localized strings replace the designer placeholder texts that end in '*'.
			btnBack.Text = Strings.TxtGoBack;
			lTitle.Text = Strings.Vault;

			list.Columns[0].Text = Strings.ScreenFilesManager_ScreenFilesManager_FileName;
			list.Columns[1].Text = Strings.ScreenLocalDocuments_ScreenLocalDocuments_DetectionType;
			list.Columns[2].Text = Strings.ScreenFilesManager_ScreenFilesManager_FileSize;

			listCategory.Columns[0].Text = Strings.ScreenCredentialsManager_ScreenCredentialsManager_Categorys;

			txtSearch.Text = Strings.ScreenCredentialsManager_ScreenCredentialsManager_Search;

			// SetSkin overrides the designer colours, and GuidePunch reads the sizes only after
			// all scaling above.
			SetSkin();
			GuidePunch();
			// Main is not yet set here, so the guide subscription waits for Load.
			Load += ScreenFilesManager_Load;
		}

		/// <summary>
		/// True while any of the five workers is running.
		/// </summary>
		public bool BlockGuideEncrypting =>
			_bwExport?.IsBusy == true || _bwEdit?.IsBusy == true || _bwImport?.IsBusy == true || _worker?.IsBusy == true || _bwScanGif?.IsBusy == true;

		/// <summary>
		/// Subscribes to the owner's guide-panel event only if Main has been assigned by the time
		/// the control loads.
		/// </summary>
		private void ScreenFilesManager_Load(object sender, EventArgs e)
		{
			#region Guide

			if (Main != null)
			{
				Main.GuidePanelVisibilityChanged += MainWindow_GuidePanelVisibilityChanged;
			}
			#endregion
		}

		#region Guide

		private void MainWindow_GuidePanelVisibilityChanged(MainWindow.GuideVisiblePanel visiblePanel)
		{
			// Reacts only while this screen is current. The lists then take mouse events only
			// while the vault guide panel is showing.
			if (Main.ScreenQueue.Current != ScreenControls.FilesManager) return;

			list.MouseEventHandled = visiblePanel == MainWindow.GuideVisiblePanel.GuidePanelDocumentsVault;
			listCategory.MouseEventHandled = visiblePanel == MainWindow.GuideVisiblePanel.GuidePanelDocumentsVault;
		}

		/// <summary>
		/// The first cut-out covers both lists; the second covers the decrypt button. These values
		/// are taken in the constructor after the DPI scaling above.
		/// </summary>
		private void GuidePunch()
		{
			// At 96 DPI this starts at x 25 and spans 190 + 660 = 850 px, because the two lists
			// sit side by side. Its height comes from list alone.
			GuidePunchLocationX = listCategory.Location.X;
			GuidePunchLocationY = listCategory.Location.Y;
			GuidePunchWidth = listCategory.Width + list.Width;
			GuidePunchHeight = list.Height;

			// Copies btnDelete's bounds, the button that starts decryption through
			// OnUnlockQuarantine.
			GuidePunchLocationX2Nd = btnDelete.Location.X;
			GuidePunchLocationY2Nd = btnDelete.Location.Y;
			GuidePunchWidth2Nd = btnDelete.Width;
			GuidePunchHeight2Nd = btnDelete.Height;
		}

		#endregion

		private void ListCategoryOnFooEvent(object sender, EventArgs e)
		{
			if (listCategory.VerticallScrollVisible)
			{
				// Keeps the old column-1 width, so the button offset can be measured after the
				// resize.
				var temp = listCategory.Columns[1].Width;

				// With the vertical scrollbar shown, both columns shrink by 8 px at 96 DPI. The
				// remove-category button moves left by half its width plus the column-1 shrink. At
				// ratio 1: 7 + 8 = 15 px. The else branch places it absolutely at the right edge
				// of the two columns.
				listCategory.Columns[0].Width = (int)(_listCategoryInitialWidthColumn0 - 8 * MainWindow.DpiRatio);
				listCategory.Columns[1].Width = (int)(_listCategoryinitialWidthColumn1 - 8 * MainWindow.DpiRatio);

				transpRemoveCat.Location = new Point(transpRemoveCat.Location.X - transpRemoveCat.Width / 2 - (temp - listCategory.Columns[1].Width), transpRemoveCat.Location.Y);
			}
			else
			{
				listCategory.Columns[0].Width = _listCategoryInitialWidthColumn0;
				listCategory.Columns[1].Width = _listCategoryinitialWidthColumn1;
				// At 96 DPI with widths 125 and 60 and a 15 px button: 25 + 125 + 60 - 15 = 195.
				transpRemoveCat.Location = new Point(listCategory.Location.X + listCategory.Columns[0].Width + listCategory.Columns[1].Width - transpRemoveCat.Width, transpRemoveCat.Location.Y);

			}
		}

		/// <summary>
		/// Applies the Skin palette. The chained assignments give the category header, clicked and
		/// selection colours one shared value.
		/// </summary>
		private void SetSkin()
		{
			listCategory.SuperFlatHeaderColor = listCategory.BackColor = Skin.List.LighterHeaderColor;
			listCategory.SuperFlatClickedColor = listCategory.SuperFlatHeaderColor;
			listCategory.SelectionColor = listCategory.SuperFlatHeaderColor;

			list.SuperFlatClickedColor = list.SuperFlatHeaderColor = Skin.List.LighterHeaderColor;
			list.BackColor = Skin.List.LighterGridColor;

			listCategory.GridColor = listCategory.GridColorHorizontal = listCategory.BorderColor = Skin.List.LighterBorderColor;
			list.GridColor = list.GridColorHorizontal = list.BorderColor = Skin.List.LighterBorderColor;
			list.SelectionColor = Skin.List.SelectionColor;

			listCategory.ForeColor = list.ForeColor = listCategory.SelectedTextColor = Skin.List.LighterHeaderTextColor;

			txtSearch.ForeColor = Skin.List.LighterItemColor;
			txtSearch.BackColor = Skin.List.ItemColor;
			list.SelectedTextColor = Skin.List.BlackTextColor;


			btnBack.TextColor = Skin.Button.ScanTextColor;
			btnBack.TextDisabledColor = Skin.Button.DisabledTextColorOrangeButton;

			// Sets the same font the designer already sets.
			lTitle.Font = new Font("Trebuchet MS", 24f, FontStyle.Bold);
			lTitle.ForeColor = Skin.GlobalTextColor;
		}

		/// <summary>
		/// Rebuilds both lists from Main.Quarantine. It sorts Items by the last clicked column,
		/// adds rows of the selected category whose Visible flag is set, then refills the category
		/// list and reselects the current category. Callers include the completion handlers,
		/// category changes, unlocking, clearing the search and becoming visible.
		/// </summary>
		public void UpdateGui()
		{
			// Guards against calls before the controls exist or before Main is assigned.
			if (list == null)
			{
				return;
			}

			if (Main == null)
			{
				return;
			}

			// The icon depends on registration and trial state.
			btnDelete.Image = LocalSettings.Regged || !Main.IsTrialExpired ? Resources.icon_delete : Resources.icon_delete_gif;

			// The lock button is hidden only when VaultPasswordAccessOptions equals 2.
			btnLock.Visible = LocalSettings.VaultPasswordAccessOptions != 2;

			// Icons are still refreshed, but the lists are not rebuilt while an import, decryption
			// or zip job is running; _bwEdit does not block this.
			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
			{
				return;
			}

			// Clearing and adding rows inside BeginUpdate and EndUpdate repaints the grid once at
			// the end.
			list.BeginUpdate();
			list.Items.Clear();

			// Check for .. Directory
			if (Main.Quarantine.DirectoryLevel > 0)
			{
				AddGridBackButton();
			}

			// type column
			if (lastSelectedColumnIndex == 1)
			{
				// Type sort breaks ties by size ascending, in both the ascending and descending
				// branches.
				if (isAscending)
				{
					//Asc
					Main.Quarantine.Items.Sort((x, y) =>
					{
						// Sorting works on Main.Quarantine.Items itself, so the stored item order
						// changes too. With lastSelectedColumnIndex 0 nothing is sorted, and
						// OnColumnClicked never stores 0.
						var typeComparison = x.Type.CompareTo(y.Type);
						if (typeComparison == 0)
						{
							typeComparison = x.OriginalSize.CompareTo(y.OriginalSize);
						}

						return typeComparison;
					});
				}
				else
				{
					//Desc
					Main.Quarantine.Items.Sort((x, y) =>
					{
						var typeComparison = y.Type.CompareTo(x.Type);
						if (typeComparison == 0)
						{
							typeComparison = x.OriginalSize.CompareTo(y.OriginalSize);
						}

						return typeComparison;

					});
				}
			}

			// fileSize column
			if (lastSelectedColumnIndex == 2)
			{
				if (isAscending)
				{
					//Asc
					Main.Quarantine.Items.Sort((x, y) => x.OriginalSize.CompareTo(y.OriginalSize));
				}
				else
				{
					//Desc
					Main.Quarantine.Items.Sort((x, y) => y.OriginalSize.CompareTo(x.OriginalSize));
				}
			}

			// Visible is only read here; this class never writes it.
			foreach (var item in Main.Quarantine.Items)
			{
				// check if this item should be visible in grid
				if (item.Category == selectedCategoryIndex && item.Visible)
				{
					AddItemToList(item);
				}
			}

			// The header check-all box is enabled only at the root and only when rows exist.
			list.Columns[0].Enabled = Main.Quarantine.DirectoryLevel == 0;

			if (list.Items.Count == 0)
			{
				list.Columns[0].Enabled = false;
			}
			// With no rows this compares 0 == 0, so the header box shows checked.
			list.Columns[0].Checked = GetCheckedCount() == list.Items.Count;

			list.EndUpdate();
			list.Invalidate();

			listCategory.BeginUpdate();
			listCategory.Items.Clear();

			// One row per category, in stored order, each showing its total.
			foreach (var category in Main.Quarantine.Categories.List)
			{
				AddItemToList(category);
			}

			// selectedCategoryIndex holds a category Id (set from category.Id), not a row index.
			// This reselects the matching category row after the rebuild.
			if (listCategory.SelectedItems.Count == 0 && listCategory.Items.Count > 0)
			{
				// Looks the category up by Id, then finds its row by reference to the Tag.
				var category = Main.Quarantine.Categories.Get(selectedCategoryIndex);
				foreach (GLItem element in listCategory.Items)
				{
					if ((QuarantineCategory)element.Tag == category)
					{
						element.Selected = true;
						break;
					}
				}
			}

			listCategory.EndUpdate();
			listCategory.Invalidate();
		}
		/// <summary>
		/// Inside a folder the checkbox column is turned off, and the first row is a '..' row with
		/// a null Tag. Handlers treat a null Tag as this row.
		/// </summary>
		private void AddGridBackButton()
		{
			// The checkbox column stays off until the view returns to the root. Both
			// OnSelectedCategoryChanged and the '..' double-click then turn it back on.
			list.Columns[0].CheckBoxes = false;
			//create the grid row
			var item = new GLItem(list);
			item.ForeColor = Skin.List.ItemColor;
			// The null is cast to show that this row's Tag is an absent QuarantineItem.
			item.Tag = (QuarantineItem)null;

			// Three cells match the three columns. None carries a Col tag, so OnListItemChanged
			// ignores clicks on them.
			var subItem0 = new GLSubItem
			{
				Text = BackDots
			};
			var subItem1 = new GLSubItem
			{
				Text = string.Empty
			};
			var subItem2 = new GLSubItem
			{
				Text = string.Empty
			};

			item.SubItems.AddRange(new[] { subItem0, subItem1, subItem2 });

			list.Items.Add(item);
		}

		private void txtSearch_TextChanged(object sender, EventArgs e)
		{
			// Text equal to the placeholder is not searched.
			if (txtSearch.Text.Equals(Strings.ScreenCredentialsManager_ScreenCredentialsManager_Search))
			{
				txtSearch.ForeColor = Skin.List.LighterItemColor;
				return;
			}

			// Typed text is drawn dark. The placeholder and an empty box use the lighter colour.
			txtSearch.ForeColor = Skin.List.BlackTextColor;

			// An empty search string matches every item in every category through Contains("").
			// The UpdateGui below must follow SearchFor to restore the normal category view.
			SearchFor(txtSearch.Text);

			if (txtSearch.Text != null && txtSearch.Text.Length == 0)
			{
				txtSearch.ForeColor = Skin.List.LighterItemColor;
				UpdateGui();
			}
		}

		private void txtSearch_Enter(object sender, EventArgs e)
		{
			// Clears the placeholder when the box gains focus, so typing starts from an empty box.
			if (txtSearch.Text.Equals(Strings.ScreenCredentialsManager_ScreenCredentialsManager_Search) ||
				txtSearch.Text.Equals(""))
			{
				txtSearch.Text = "";
			}
		}

		private void txtSearch_Leave(object sender, EventArgs e)
		{
			// Putting the placeholder back raises TextChanged again, which then takes the
			// placeholder branch and does not search.
			if (txtSearch.Text != null && txtSearch.Text.Length == 0)
			{
				txtSearch.Text = Strings.ScreenCredentialsManager_ScreenCredentialsManager_Search;
			}
		}

		/// <summary>
		/// Matches name or type case-insensitively across all vault items, ignoring category,
		/// Visible and folder level. With no match it returns false and leaves the list as it was.
		/// </summary>
		private bool SearchFor(string searchString)
		{
			if (searchString == null)
				return false;

			// Both flags are always true, so every search checks both the name and the type.
			bool fileName = true;
			bool type = true;

			List<QuarantineItem> filteredFromSearch = new List<QuarantineItem>();

			// ToLower on both sides makes the match case-insensitive. Example: "PDF" finds an item
			// whose type is "pdf".
			foreach (var app in Main.Quarantine.Items)
			{
				// && binds tighter than ||, so this reads (fileName && name match) || (type &&
				// type match).
				if (fileName && app.OriginalName.ToLower().Contains(searchString.ToLower()) ||
					type && app.Type.ToLower().Contains(searchString.ToLower()))
				{
					filteredFromSearch.Add(app);
				}
			}

			if (filteredFromSearch.Count == 0) return false;

			// Rows from any category or folder level are shown together, and no '..' row is added.
			list.BeginUpdate();
			list.Items.Clear();

			foreach (var v in filteredFromSearch)
			{
				AddItemToList(v);
			}

			list.EndUpdate();
			list.Invalidate();

			return true;
		}

		private void OnBack(object sender, EventArgs e)
		{
			// Refreshes the local documents screen before switching to it.
			Main.scrLocalDocuments.UpdateGui();
			Main.ShowScreen(ScreenControls.LocalDocuments);
		}

		/// <summary>
		/// Any size from 0 to 999 bytes shows as "1 KB". Larger sizes are divided by 1024 with
		/// truncation: 2047 gives "1 KB", 1,572,864 gives "1,536 KB".
		/// </summary>
		private string LongToFileSize(long size)
		{
			if (size < 1000 && size >= 0)
			{
				return "1 KB";
			}

			return size == 0 ? string.Empty : $"{size / 1024:N0} KB";
		}

		/// <summary>
		/// Builds one grid row tagged with its QuarantineItem. The Col tags on the first and last
		/// cells route checkbox clicks in OnListItemChanged.
		/// </summary>
		public void AddItemToList(QuarantineItem document)
		{
			var item = new GLItem(list);
			item.ForeColor = Skin.List.ItemColor;
			item.Tag = document;


			// Rows always start unticked. After a rebuild the grid shows no ticks, even though
			// QuarantineItem.Checked keeps its value.
			var subItem0 = new GLSubItem
			{
				Text = document.OriginalName,
				Checked = false,
				Tag = Col.Left
			};

			var subItem1 = new GLSubItem
			{
				Text = document.Type.ToString()
			};

			// Folders show an empty size cell.
			var subItem2Text = document.Option == ItemType.File ? LongToFileSize(document.OriginalSize) : string.Empty;

			var subItem2 = new GLSubItem
			{
				Text = subItem2Text,
				Tag = Col.Right
			};

			item.SubItems.AddRange(new[] { subItem0, subItem1, subItem2 });

			list.Items.Add(item);

		}

		/// <summary>
		/// Builds one category row tagged with the QuarantineCategory. OnSelectedCategoryChanged
		/// and the reselection in UpdateGui both read this Tag.
		/// </summary>
		public void AddItemToList(QuarantineCategory category)
		{
			var item = new GLItem(listCategory);
			item.ForeColor = Skin.List.LighterItemColor;
			item.BackColor = Skin.List.BackgroundColor;
			item.Tag = category;

			var subItem0 = new GLSubItem { Text = category.Name, ForeColor = Skin.List.LighterItemColor, BackColor = Skin.List.BackgroundColor };
			// The total is shown as plain text, for example "11".
			var value = category.total;
			var subItem1 = new GLSubItem { Text = value.ToString(), ForeColor = Skin.List.LighterItemColor, BackColor = Skin.List.BackgroundColor };

			item.SubItems.AddRange(new[] { subItem0, subItem1 });

			listCategory.Items.Add(item);
		}

		/// <summary>
		/// Reacts to two kinds of event: a cell change, which is a checkbox or pen click, and a
		/// change to the row collection.
		/// </summary>
		private void OnListItemChanged(object source, ChangedEventArgs e)
		{
			if (e.ChangedType == ChangedTypes.SubItemChanged)
			{
				// Only cells built with a Col tag react, so the '..' row's cells are ignored.
				if (e.SubItem.Tag == null)
				{
					return;
				}

				// Col.Left is the checkbox on the name column. Checking a row updates the header's
				// check-all box and copies the state into QuarantineItem.Checked.
				if ((Col)e.SubItem.Tag == Col.Left)
				{
					// Example: with 3 rows and 2 already ticked, ticking the third makes
					// GetCheckedCount 3, which ticks the header.
					if (e.SubItem.Checked == true && GetCheckedCount() == list.Items.Count)
					{
						list.Columns[0].Checked = true;
					}

					if (e.SubItem.Checked == false)
					{
						list.Columns[0].Checked = false;
					}
						// Copies the tick into the vault item so SetCheckAllState and other code
						// can read it from the model.
						QuarantineItem qItem = (QuarantineItem)e.Item.Tag;
						if (qItem == null)
						{
							return;
						}

						qItem.Checked = e.SubItem.Checked;
					
				}

				// The Right sub-item's checkbox is drawn as the edit pen and acts as a button. Its
				// check is undone at once, and the category prompt runs from _bwEdit's completion
				// handler on the UI thread, after this change event has returned.
				if ((Col)e.SubItem.Tag == Col.Right && e.SubItem.Checked)
				{
					QuarantineItem item = (QuarantineItem)e.Item.Tag;
					e.SubItem.Checked = !e.SubItem.Checked;

					if (item == null || _bwEdit.IsBusy)
					{
						return;
					}
					_bwEdit.RunWorkerAsync(item);
				}
			}
			else if (e.ChangedType == ChangedTypes.ItemCollectionChanged)
			{
				// resize listview if there are more than 9 items and scrollbar shows
				if (selectedCategoryIndex < 0) return;
				// Above 9 rows the size column narrows by 18 px (220 to 202) at 96 DPI. At
				// DpiRatio 1.5 that is 303 instead of 330.
				if (list.Count > 9)
				{
					list.Columns[2].Width = (int)(202 * MainWindow.DpiRatio);
				}
				else
				{
					list.Columns[2].Width = (int)(220 * MainWindow.DpiRatio);
				}
			}	
		}

		/// <summary>
		/// Opens the category prompt on the current category and moves the pen-clicked item if the
		/// user confirms. The vault is saved and totals are recounted even when the prompt is
		/// declined.
		/// </summary>
		private void _bwEdit_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			var item = e.Result as QuarantineItem;
			Main.FilesCategoryChange.SelectedCategory = Main.Quarantine.Categories.Get(selectedCategoryIndex);
			if (Main.FilesCategoryChangePrompt(out var category, false))
			{
				Main.Quarantine.ChangeCategory(item, category);
			}

			Main.Quarantine.SerializeItems();

			Main.Quarantine.UpdateTotalsCounters();
			UpdateGui();
		}

		/// <summary>
		/// Does no work beyond handing the item back as Result. A null argument leaves Result null.
		/// </summary>
		private void _bwEdit_DoWork(object sender, DoWorkEventArgs e)
		{
			var item = e.Argument as QuarantineItem;
			if (item == null) return;
			e.Result = item;
		}

		/// <summary>
		/// Counts rows whose name-cell checkbox is ticked. UpdateGui and OnListItemChanged compare
		/// this count with list.Items.Count.
		/// </summary>
		private int GetCheckedCount()
		{
			var count = 0;
			foreach (GLItem li in list.Items)
			{
				if (li.SubItems[0].Checked)
				{
					count++;
				}
			}

			return count;
		}

		/// <summary>
		/// Starts decryption. It collects ticked rows not open for editing, or the selected row if
		/// none is ticked, asks where to restore them, then starts draining the queue.
		/// </summary>
		private void OnUnlockQuarantine(object sender, EventArgs e)
		{
			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy) return;

			#region Guide

			if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelDocumentsVault2Nd)
				return;

			#endregion

			// Each click starts from an empty queue.
			checkedQueue = new Queue<QuarantineItem>();
			// A row with no QuarantineItem returns before any dialog. Inside a folder this is the
			// '..' row, which is always added first.
			foreach (GLItem li in list.Items)
			{
				var qItem = li.Tag as QuarantineItem;
				if (qItem == null)
				{
					return;
				}

				if (li.SubItems[0].Checked && !qItem.IsOpened)
				{
					checkedQueue.Enqueue(qItem);
				}
			}

			// if list selected
			if (checkedQueue.Count == 0 && list.SelectedItems.Count > 0)
			{
				// Only the first selected row is used. AllowMultiselect is false in the designer.
				var glItem = (GLItem)list.SelectedItems[0];
				var qItem = glItem.Tag as QuarantineItem;

				// At the root the selected row is also ticked in the grid. Inside a folder the
				// checkbox column is off, so nothing is ticked.
				if (Main.Quarantine.DirectoryLevel == 0)
				{
					glItem.SubItems[0].Checked = true;
				}

				// An item open for editing is not queued, so no dialog appears for it.
				if (!qItem.IsOpened)
				{
					checkedQueue.Enqueue(qItem);
				}
			}
			if (checkedQueue.Count > 0)
			{
				if (Main != null)
				{
					// Dims the main window while the modal location dialog is open and undims it
					// afterwards.
					Main.DimAll();
					// Cancel aborts the whole decryption. OK restores each item to its stored
					// OriginalPath. Yes restores into NewDefaultPath.
					var result = Main.PopUpSelectDirectory.ShowDialog();
					Main.UnDimAll();
					if (result == DialogResult.Cancel)
					{
						return;
					}

					if (result == DialogResult.OK)
					{
						useDefaultSaveLocation = true;
					}

					if (result == DialogResult.Yes)
					{					
						useCustomSaveLocation = true;
						customSaveLocation = Main.PopUpSelectDirectory.NewDefaultPath;
					}
				}
			}

			// Runs even when nothing was queued; the empty queue then resets the save-location
			// flags.
			ProcessCheckedQueue();
		}

		/// <summary>
		/// Exports one queued item per call and is called again from bwExport_RunWorkerCompleted,
		/// so the queue drains one item at a time. Returns whether the queue held an item on entry.
		/// An empty queue clears the save-location choice, so the next decryption asks for a
		/// location again.
		/// </summary>
		private bool ProcessCheckedQueue()
		{
			var more = checkedQueue.Count > 0;
			if (checkedQueue.Count > 0)
			{
				QuarantineItem item = checkedQueue.Dequeue();

				// The item is dequeued before either branch runs, so each call consumes exactly
				// one item.
				if (item.Option == ItemType.File)
				{
					if (useCustomSaveLocation || useDefaultSaveLocation)
					{
						if (useCustomSaveLocation)
						{
							// Writes the new location back into the item itself. Example:
							// OriginalPath "x\a.txt" with custom folder "y" becomes "y\a.txt".
							item.OriginalPath = Path.Combine(customSaveLocation, Path.GetFileName(item.OriginalPath));
						}


						// Creates the target's parent folder, so the restore has a place to write
						// the file.
						string dirPath = Path.GetDirectoryName(item.OriginalPath);

						if (!Directory.Exists(dirPath))
						{
							Directory.CreateDirectory(dirPath);
						}
						// ScanGif returns at once if the animation is already running.
						ScanGif();
						_bwExport.RunWorkerAsync(item);
						return more;
					}
				}

				if (item.Option == ItemType.Folder)
				{
					if (useCustomSaveLocation || useDefaultSaveLocation)
					{
						if (useCustomSaveLocation)
						{
							// For a folder, the custom folder itself becomes the restore target;
							// no name is appended.
							item.OriginalPath = customSaveLocation;
						}

						// For a folder the target path itself is created, not its parent.
						if (!Directory.Exists(item.OriginalPath))
						{
							Directory.CreateDirectory(item.OriginalPath);
						}
						ScanGif();
						_bwExport.RunWorkerAsync(item);
						return more;
					}

				}
			}
			else
			{
				useCustomSaveLocation = useDefaultSaveLocation = false;
				customSaveLocation = string.Empty;
			}
			return more;
		}

		/// <summary>
		/// Lets the user pick files and encrypts them into the selected category on _bwImport. The
		/// worker reads dlgAddQuarantine.FileNames itself.
		/// </summary>
		private void OnAddQuarantine(object sender, EventArgs e)
		{
			if (Main == null)
			{
				return;
			}

			// An unregistered copy past its trial goes to the BeforeClean screen instead. The same
			// check appears in the other editing handlers.
			if (!LocalSettings.Regged && Main.IsTrialExpired)
			{
				Main.ShowScreen(ScreenControls.BeforeClean);
				return;
			}

			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
			{
				return;
			}

			Main.DimAll();
			var result = dlgAddQuarantine.ShowDialog();
			Main.UnDimAll();

			if (result == DialogResult.OK)
			{
				ScanGif();
				// The ItemType argument selects the branch in bwImport_DoWork.
				_bwImport.RunWorkerAsync(ItemType.File);
			}
		}
		
		/// <summary>
		/// Same flow as OnAddQuarantine for one folder. The worker reads
		/// dlgFolderQuarantine.SelectedPath.
		/// </summary>
		private void OnAddFolder(object sender, EventArgs e)
		{
			if (Main == null)
			{
				return;
			}

			if (!LocalSettings.Regged && Main.IsTrialExpired)
			{
				Main.ShowScreen(ScreenControls.BeforeClean);
				return;
			}

			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
			{
				return;
			}

			Main.DimAll();
			var result = dlgFolderQuarantine.ShowDialog();
			Main.UnDimAll();
			if (result == DialogResult.OK)
			{
				ScanGif();
				_bwImport.RunWorkerAsync(ItemType.Folder);
			}
		}

		/// <summary>
		/// Runs once the frame loop sees its cancellation request. It hides the animation and lets
		/// the user leave the screen again.
		/// </summary>
		private void bwScanGif_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			lbAsScanGif.Visible = false;
			btnBack.Enabled = true;
		}

		private void bwScanGif_DoWork(object sender, DoWorkEventArgs e)
		{
			var worker = sender as BackgroundWorker;
			// Cycles 12 frames at 200 ms (2.4 s per loop). Resetting u to -1 makes the loop wrap
			// to frame 0, so it runs until CancelAsync.
			var imanim = new ImageAnimation();

			for (int u = 0; u < 12; u++)
			{
				if (worker != null && worker.CancellationPending)
					break;

				// Frames are set through Invoke because this runs on the worker thread. Invoke
				// waits until the UI thread has applied the frame.
				if (IsHandleCreated)
				{
					Invoke(new Action<Image>((img) =>
					{
						if (lbAsScanGif != null && img != null)
						{
							lbAsScanGif.Image = img;
						}
					}), imanim.Images[u]);

					Invalidate();
				}

				lbAsScanGif.Invoke((MethodInvoker)(() =>
				{
					lbAsScanGif.Redraw();
				}));

				Thread.Sleep(200);

				// While any of the three job workers is busy, a full garbage collection is forced
				// on every pass, about five times a second.
				if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
					GC.Collect();

				if (u == 11)
					u = -1;
			}
		}

		/// <summary>
		/// Only one animation runs at a time. Back stays disabled until
		/// bwScanGif_RunWorkerCompleted.
		/// </summary>
		private void ScanGif()
		{
			if (_bwScanGif.IsBusy)
			{
				return;
			}

			btnBack.Enabled = false;

			// Clears the previous job's result text before the new job starts.
			lbAsScanGif.Text = string.Empty;
			lbAsScanGif.Visible = true;

			_bwScanGif.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on the worker thread. File items go to Restore and folder items go to
		/// RestoreFolder, with ReportProgress passed as the progress callback.
		/// </summary>
		private void bwExport_DoWork(object sender, DoWorkEventArgs e)
		{
			var progress = new ProgressDelegate(_bwExport.ReportProgress);

			// The argument is the item that ProcessCheckedQueue dequeued.
			var item = e.Argument as QuarantineItem;

			if (item.Option == ItemType.File)
			{
				Main.Quarantine.Restore(item, progress);
			}

			if (item.Option == ItemType.Folder)
			{
				Main.Quarantine.RestoreFolder(item, progress);
			}
		}

		private void bwExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The label shows the localized decrypting caption with the percentage on a second
			// line, for example "42%".
			var percent = e.ProgressPercentage;

			lbAsScanGif.Invoke((MethodInvoker)(() =>
			{
				lbAsScanGif.Text = string.Concat(Strings.ScreenFilesManager_bwExport_ProgressChanged_Decrypting,
					Environment.NewLine, percent + "%");
			}));
		}

		/// <summary>
		/// Shows the outcome, stops the animation, then starts the next queued item before saving.
		/// The save and UpdateGui run after every item, and UpdateGui skips the grid rebuild while
		/// the next item is already running.
		/// </summary>
		private void bwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				lbAsScanGif.Invoke((MethodInvoker)(() =>
				{
					lbAsScanGif.Text = Strings.ScreenRecords_bwExport_RunWorkerCompleted_Canceled + "!";
				}));
			}

			else if (e.Error != null)
			{
				lbAsScanGif.Invoke((MethodInvoker)(() =>
				{
					lbAsScanGif.Text = Strings.Scheduler_WarningError + ": " + e.Error.Message;
				}));
			}
			else
			{
				lbAsScanGif.Invoke((MethodInvoker)(() =>
				{
					lbAsScanGif.Text = Strings.WizardEdgeSteps_WizardChromeSteps_Done_ + "!";
				}));
			}

			_bwScanGif.CancelAsync();
			ProcessCheckedQueue();

			// Saves the items, recounts the category totals, then saves the categories, in that
			// order.
			Main.Quarantine.SerializeItems();

			Main.Quarantine.UpdateTotalsCounters();
			Main.Quarantine.Categories.Save();

			UpdateGui();
		}

		private void bwImport_DoWork(object sender, DoWorkEventArgs e)
		{
			// Collects paths the vault reported as skipped. They are returned as Result for the
			// skipped-files dialog.
			var skip = new List<string>();
			var progress = new ProgressDelegate(_bwImport.ReportProgress);
			var importOption = (ItemType)e.Argument;
			switch (importOption)
			{
				case ItemType.File:
					// Adds each picked file separately, with the Manual label, into the current
					// category.
					foreach (var fileName in dlgAddQuarantine.FileNames)
					{
						Main.Quarantine.Add(fileName, importOption, Strings.ScreenFilesManager_bwImport_DoWork_Manual,
							selectedCategoryIndex, progress, out var skipped);
						skip.AddRange(skipped);
					}

					// Clears the last selection so the next Add dialog opens empty.
					dlgAddQuarantine.FileName = string.Empty;
					break;
				case ItemType.Folder:
					// AddFolder fills skip directly, replacing the empty list.
					Main.Quarantine.AddFolder(dlgFolderQuarantine.SelectedPath, selectedCategoryIndex, progress, out skip);
					break;

				// context menu argument
				case ItemType.ContextMenu:
					// A null queue ends the run with an empty skip list.
					if (QueuedFiles == null) break;
					foreach (var file in QueuedFiles)
					{
						// Each queued line is split on ';' and its second field is the path. A
						// line without ';' throws, which ends the worker with an error.
						var p = file.Split(';')[1];

						// Paths that no longer exist are skipped silently.
						if (!File.Exists(p) && !Directory.Exists(p)) continue;
						// The attributes tell a folder from a file, because the queued line gives
						// only a path.
						var attrs = File.GetAttributes(p);

						Util.Logger.Write("Encrypt from context menu, path:" + p, false);

						// Detect whether its a directory or file
						if ((attrs & FileAttributes.Directory) == FileAttributes.Directory)
						{
							Main.Quarantine.AddFolder(p, selectedCategoryIndex, progress, out var skipped);
							skip.AddRange(skipped);
						}
						else
						{
							Main.Quarantine.Add(p, ItemType.File, Strings.ScreenFilesManager_bwImport_DoWork_Manual,
								selectedCategoryIndex, progress, out var skipped);
							skip.AddRange(skipped);
						}
					}
					
					// Emptied so a later context-menu run does not add the same paths again.
					QueuedFiles.Clear();
					Util.Logger.Write("Finised encryping from context menu", false);
					break;
			}

			e.Result = skip;
		}

		private void bwImport_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The label shows the localized encrypting caption above the percentage.
			var percent = e.ProgressPercentage;

			lbAsScanGif.Invoke((MethodInvoker)(() =>
			{
				lbAsScanGif.Text = string.Concat(Strings.ScreenFilesManager_bwImport_ProgressChanged_Encrypting,
					Environment.NewLine, percent + "%");
			}));
		}

		/// <summary>
		/// Shows the outcome, stops the animation, removes the context-menu queue file, saves the
		/// vault, rebuilds the view, then lists any skipped files.
		/// </summary>
		private void bwImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				lbAsScanGif.Invoke((MethodInvoker)(() =>
				{
					lbAsScanGif.Text = Strings.ScreenRecords_bwExport_RunWorkerCompleted_Canceled + "!";
				}));
			}

			else if (e.Error != null)
			{
				lbAsScanGif.Invoke((MethodInvoker)(() =>
				{
					lbAsScanGif.Text = Strings.Scheduler_WarningError + ": " + e.Error.Message;
				}));
			}
			else
			{
				lbAsScanGif.Invoke((MethodInvoker)(() =>
				{
					lbAsScanGif.Text = Strings.WizardEdgeSteps_WizardChromeSteps_Done_ + "!";
				}));
			}

			_bwScanGif.CancelAsync();

			// The queue file is removed after every import, whatever its outcome. If deletion
			// fails there is one 50 ms pause and no retry.
			if (File.Exists(QueueFile))
			{
				if (!FileOperation.SilentDelete(QueueFile))
				{
					// Wait a moment for operating system to unlock the file
					Thread.Sleep(50);
				}
			}
			// Saves the items, recounts the totals and saves the categories after every import
			// run.
			Main.Quarantine.SerializeItems();
			Main.Quarantine.UpdateTotalsCounters();
			Main.Quarantine.Categories.Save();

			UpdateGui();

			// A failed or cancelled worker has no result to read.
			var skipFiles = (e.Error == null && !e.Cancelled) ? (List<string>)e.Result : null;

			// Display a info dialog of skipped files
			if (skipFiles != null && skipFiles.Count > 0)
			{
				ShowSkippedDialog(skipFiles);
			}
		}

		/// <summary>
		/// The category header's right-placed checkbox is drawn as the delete icon. A click goes to
		/// OnCategoryDelete unless the vault guide panel is showing, the trial has expired or a job
		/// is running.
		/// </summary>
		private void listCategory_RightCheckBoxHeaderClicked(object source, ClickEventArgs e)
		{
			if (Main == null)
			{
				return;
			}

			#region Guide

			if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelDocumentsVault)
				return;

			#endregion

			if (!LocalSettings.Regged && Main.IsTrialExpired)
			{
				Main.ShowScreen(ScreenControls.BeforeClean);
				return;
			}

			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
			{
				return;
			}

			OnCategoryDelete();
		}

		/// <summary>
		/// The left header checkbox opens the category edit prompt. The list is rebuilt only when
		/// the prompt returns true.
		/// </summary>
		private void listCategory_LeftCheckBoxHeaderClicked(object source, ClickEventArgs e)
		{
			if (Main == null)
			{
				return;
			}

			#region Guide

			if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelDocumentsVault)
				return;

			#endregion

			if (!LocalSettings.Regged && Main.IsTrialExpired)
			{
				Main.ShowScreen(ScreenControls.BeforeClean);
				return;
			}

			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
			{
				return;
			}

			if (Main.FilesCategoryEditPrompt())
			{
				UpdateGui();
			}
		}

		/// <summary>
		/// Finds the clicked row through e.ItemIndex. Switching category always returns the view to
		/// the root folder.
		/// </summary>
		private void OnSelectedCategoryChanged(object source, ClickEventArgs e)
		{
			if (listCategory.SelectedItems.Count > 0)
			{
				var category = (QuarantineCategory) listCategory.Items[e.ItemIndex].Tag;
				selectedCategoryIndex = category.Id;

				// Move up to the root directory
				if (Main.Quarantine.DirectoryLevel > 0)
				{
					// Returns to the root and restores the checkbox column that AddGridBackButton
					// turned off.
					while (Main.Quarantine.DirectoryLevel != 0)
					{
						Main.Quarantine.MoveDirectoryUp();
						list.Columns[0].CheckBoxes = true;
					}
				}

				UpdateGui();
			}
		}

		/// <summary>
		/// Changes the category of every ticked row, or of the selected row at the root when none
		/// is ticked, through one prompt.
		/// </summary>
		private void OnEdit(object sender, EventArgs e)
		{
			if (Main == null)
			{
				return;
			}

			if (!LocalSettings.Regged && Main.IsTrialExpired)
			{
				Main.ShowScreen(ScreenControls.BeforeClean);
				return;
			}

			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
			{
				return;
			}

			// Ticked rows are gathered from the grid cells, not from QuarantineItem.Checked.
			var checkedItems = new List<GLItem>();
			foreach (GLItem li in list.Items)
			{
				if (li.SubItems[0].Checked)
				{
					checkedItems.Add(li);
				}
			}


			// Checked rows take precedence. Otherwise the selected row is used, but only at the
			// root.
			if (checkedItems.Count != 0 || (list.SelectedItems.Count != 0 && Main.Quarantine.DirectoryLevel == 0))
			{
				Main.FilesCategoryChange.SelectedCategory = Main.Quarantine.Categories.Get(selectedCategoryIndex);
				var result = Main.FilesCategoryChangePrompt(out var category, false);

				if (result)
				{
					foreach (var item in checkedItems)
					{
						QuarantineItem qItem = (QuarantineItem)item.Tag;
						// Each item is found by reference in the vault list. An item that is no
						// longer there returns at once, before the save.
						int idx = Main.Quarantine.Items.IndexOf(qItem);
						if (idx == -1)
						{
							return;
						}

						Main.Quarantine.ChangeCategory(Main.Quarantine.Items[idx], category);
					}

					if (checkedItems.Count == 0)
					{
						// Reached only at the root with a selected row, as the condition above
						// requires.
						QuarantineItem qItem = (QuarantineItem)((GLItem)list.SelectedItems[0]).Tag;
						int index = Main.Quarantine.Items.IndexOf(qItem);
						if (index == -1)
						{
							return;
						}

						Main.Quarantine.ChangeCategory(Main.Quarantine.Items[index], category);
					}

					Main.Quarantine.SerializeItems();
					Main.Quarantine.UpdateTotalsCounters();
				}
				// Rebuilds the view even when the prompt was declined.
				UpdateGui();
			}			
		}

		/// <summary>
		/// Asks which category to delete, using the same prompt in delete mode. A declined prompt
		/// or a null category changes nothing.
		/// </summary>
		private void OnCategoryDelete()
		{
			if (Main == null)
			{
				return;
			}

			if (!LocalSettings.Regged && Main.IsTrialExpired)
			{
				Main.ShowScreen(ScreenControls.BeforeClean);
				return;
			}

			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
			{
				return;
			}

			Main.FilesCategoryChange.SelectedCategory = Main.Quarantine.Categories.Get(selectedCategoryIndex);
			var deletePrompt = Main.FilesCategoryChangePrompt(out var category, true);
			if (deletePrompt && category != null)
			{
				// The category with Id 0 can never be deleted.
				if (category.Id == 0)
				{
					// The message is formatted with the localized name of the general category.
					MessageDialog confirmationDialog = new MessageDialog(Main, string.Format(Strings.ScreenFilesManager_OnCategoryDelete_YouCanTDelete0Category, Strings.MainWindow_Quarantine_General));
					Main?.DimAll();
					confirmationDialog.ShowDialog();
					Main?.UnDimAll();
					return;
				}

				// Items of the deleted category move to the first category in the list before it
				// is removed. The view then returns to Id 0.
				for (int i = 0; i < Main.Quarantine.Items.Count; i++)
				{
					if (Main.Quarantine.Items[i].Category == category.Id)
					{
						Main.Quarantine.ChangeCategory(Main.Quarantine.Items[i], Main.Quarantine.Categories.List[0]);
					}
				}

				// The category is removed only after its items have moved, so no item points to a
				// missing Id.
				Main.Quarantine.Categories.List.Remove(category);
				selectedCategoryIndex = 0;
				Main.Quarantine.SerializeItems();
				Main.Quarantine.UpdateTotalsCounters();
				Main.Quarantine.Categories.Save();

				UpdateGui();
			}
		}

		/// <summary>
		/// isOpened is captured by both lambdas. If QuarantineProcess.Start returns false, the
		/// Windows "Open with" dialog is started through BeginInvoke on the UI thread. An exception
		/// leaves isOpened true, so no "Open with" appears.
		/// </summary>
		private void OpenFile(QuarantineItem item)
		{
			bool isOpened = true;
			// Gets the path handed to the viewer process. CloseFileFromEditing in the finally
			// block releases it.
			string filePath = Main.Quarantine.OpenFileForEditing(item);
			// The process runs inside a task, off the UI thread, and the continuation checks its
			// result afterwards.
			Task.Factory.StartNew(() =>
			{
				try
				{
					using (var process = new QuarantineProcess())
					{
						isOpened = process.Start(filePath);
					}
				}
				catch(Exception ex)
				{
					Util.Logger.Write("OpenFile name: " + filePath + " err msg: " + ex.Message, false);
				}
				finally
				{
					// Runs once the viewing process ends or fails. It releases the edited copy and
					// clears IsOpened so the file can be opened again.
					Main.Quarantine.CloseFileFromEditing(item);
					item.IsOpened = false;
				}
			}).ContinueWith((t) =>
			{
				if (!isOpened)
				{
					BeginInvoke((MethodInvoker)delegate
					{
						Process.Start("rundll32.exe", "shell32.dll, OpenAs_RunDLL " + filePath);
					});
				}
			});
		}

		/// <summary>
		/// A double-click on '..' goes up one level, on a folder goes down into its QuarantinePath,
		/// and on a file opens it unless it is already open.
		/// </summary>
		private void list_DoubleClick(object sender, EventArgs e)
		{
			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
			{
				return;
			}

			var lst = sender as GlacialList;
			if (lst == null)
			{
				return;
			}

			// Acts only while the list is in its selecting state.
			if (lst.ListStates != ListStates.stateSelecting)
			{
				return;
			}

			QuarantineItem item = null;
			// Takes the first selected row that carries an item. A selected row with no item and
			// no '..' text is passed over.
			foreach (var i in lst.SelectedItems)
			{
				if (i is GLItem && (i as GLItem).Selected)
				{
					var qItem = (i as GLItem).Tag as QuarantineItem;

					// Back button (..) detected
					if (qItem == null)
					{
						if ((i as GLItem).SubItems[0].Text == BackDots)
						{
							Main.Quarantine.MoveDirectoryUp();
							list.Columns[0].CheckBoxes = true;
							UpdateGui();
							return;
						}

						continue;
					}

					item = qItem;
					break;
				}
			}

			// Detect whether its a directory
			if (item.Option == ItemType.Folder)
			{
				// Moving down changes DirectoryLevel, so UpdateGui adds the '..' row and hides the
				// checkboxes.
				Main.Quarantine.MoveDirectoryDown(item.QuarantinePath);
				UpdateGui();
			}

			// In this case it is file
			if (item.Option == ItemType.File)
			{
				if (Main == null)
				{
					return;
				}

				if (!LocalSettings.Regged && Main.IsTrialExpired)
				{
					Main.ShowScreen(ScreenControls.BeforeClean);
					return;
				}

				if (!item.IsOpened)
				{
					OpenFile(item);
					// IsOpened is set after OpenFile returns, and OpenFile's task clears it when
					// the viewer ends. While it is set, OnUnlockQuarantine leaves the item out.
					item.IsOpened = true;
				}
				else
				{
					MessageDialog confirmationDialog = new MessageDialog(Main, Strings.ScreenFilesManager_list_DoubleClick_FileAlreadyOpened);
					Main?.DimAll();
					confirmationDialog.ShowDialog();
					Main?.UnDimAll();
				}
			}
		}

		/// <summary>
		/// Each hover handler attaches its button's localized tooltip on first hover.
		/// </summary>
		private void btnAddFile_MouseHover(object sender, EventArgs e)
		{
			_tooltip.SetToolTip(btnAddFile, Strings.ScreenFilesManager_btnAddFile_MouseHover_EncryptFiles);
		}

		private void btnAddFolder_MouseHover(object sender, EventArgs e)
		{
			_tooltip.SetToolTip(btnAddFolder, Strings.ScreenFilesManager_btnAddFolder_MouseHover_EncryptFolder);
		}

		private void btnDelete_MouseHover(object sender, EventArgs e)
		{
			#region Guide

			// No decrypt tooltip is shown while the second vault guide panel is showing.
			if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelDocumentsVault2Nd)
				return;

			#endregion

			_tooltip.SetToolTip(btnDelete, Strings.ScreenFilesManager_btnDelete_MouseHover_DecryptFiles);
		}

		private void btnEdit_MouseHover(object sender, EventArgs e)
		{
			_tooltip.SetToolTip(btnEdit, Strings.ScreenFilesManager_btnEdit_MouseHover_ChangeCategory);
		}

		private void btnOpen_MouseHover(object sender, EventArgs e)
		{
			_tooltip.SetToolTip(btnExportFilesVault, Strings.ScreenFilesManager_btnOpen_MouseHover_ExportVaultFiles);
		}

		private void btnImportFilesVault_MouseHover(object sender, EventArgs e)
		{
			_tooltip.SetToolTip(btnImportFilesVault, Strings.ScreenFilesManager_btnImportFilesVault_MouseHover_ImportVaultFiles);
		}

		private void BtnLock_MouseHover(object sender, EventArgs e)
		{
			_tooltip.SetToolTip(btnLock, Strings.PasswordPopup_ToolTipLock);
		}

		/// <summary>
		/// Shows the full text of the hovered cell, which helps when a long name is cut off. Empty
		/// cells, such as a folder's size cell, show nothing.
		/// </summary>
		private void list_HoverEvent(object source, HoverEventArgs e)
		{
			if (e.ItemIndex == -1) return;
			var addressStr = list.Items[e.ItemIndex].SubItems[e.ColumnIndex].Text;

			if (string.IsNullOrWhiteSpace(addressStr)) return;

			_tooltip.SetToolTip(list, addressStr);
		}

		/// <summary>
		/// Dropping and recreating the tooltip on each cell change keeps an old cell's text from
		/// showing over a new cell.
		/// </summary>
		private void list_MouseOverCell(object source, HoverEventArgs e)
		{
			_tooltip.RemoveAll();
			_tooltip = new ToolTip();
		}

		private void transpRemoveCat_Click(object sender, EventArgs e)
		{
			if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelDocumentsVault)
				return;

			// Forwards with null arguments; the header handler reads neither.
			listCategory_RightCheckBoxHeaderClicked(null, null);
		}

		private void transpRemoveCat_MouseHover(object sender, EventArgs e)
		{
			if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelDocumentsVault)
				return;

			_tooltip.SetToolTip(transpRemoveCat, Strings.TxtDeleteCategory);
		}

		private void transpAddCat_Click(object sender, EventArgs e)
		{
			if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelDocumentsVault)
				return;

			listCategory_LeftCheckBoxHeaderClicked(null, null);
		}

		private void transpAddCat_MouseHover(object sender, EventArgs e)
		{
			if (Main.CurrentVisibleGuidePanel == MainWindow.GuideVisiblePanel.GuidePanelDocumentsVault)
				return;

			_tooltip.SetToolTip(transpAddCat, Strings.TitleAddCategory);
		}

		/// <summary>
		/// Unhooks OnListItemChanged while ticking rows, so the per-row handler does not fire once
		/// per row. QuarantineItem.Checked is kept in step here instead.
		/// </summary>
		public void SetCheckAllState(bool isChecked)
		{
			list.ItemChangedEvent -= OnListItemChanged;

			foreach (GLItem li in list.Items)
			{
				li.SubItems[0].Checked = isChecked;

				var item = li.Tag as QuarantineItem;
				// The '..' row has no item, so only its cell is changed.
				if (item != null)
					item.Checked = isChecked;
			}

			list.ItemChangedEvent += OnListItemChanged;
		}

		/// <summary>
		/// Finishes all three Args operations: zip export, zip import and the uninstall export.
		/// </summary>
		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
			{
				lbAsScanGif.Invoke((MethodInvoker)(() =>
				{
					lbAsScanGif.Text = Strings.ScreenRecords_bwExport_RunWorkerCompleted_Canceled + "!";
				}));
			}

			else if (e.Error != null)
			{
				lbAsScanGif.Invoke((MethodInvoker)(() =>
				{
					lbAsScanGif.Text = Strings.Scheduler_WarningError + ": " + e.Error.Message;
				}));
				// On error the vault is not saved, the view is not refreshed and no uninstall
				// follows.
				_bwScanGif.CancelAsync();
				return;
			}
			else
			{
				lbAsScanGif.Invoke((MethodInvoker)(() =>
				{
					lbAsScanGif.Text = Strings.WizardEdgeSteps_WizardChromeSteps_Done_ + "!";
				}));
			}

			_bwScanGif.CancelAsync();

			Main.Quarantine.Categories.Save();
			Main.Quarantine.SerializeItems();
			Main.Quarantine.UpdateTotalsCounters();
			UpdateGui();

			// Only Export and Uninstall set a result. Uninstall launches msiexec and closes the
			// app. Export opens the folder containing the zip.
			if (e.Result != null)
			{
				// Only the uninstall branch sets this exact string. Any other non-null result is
				// the export's save path.
				if ((string)e.Result == Args.Options.Uninstall.ToString())
				{
					Uninstall(GetProductCode());
					// Closes the app right after msiexec is started, without waiting for it.
					Main.CloseUnconditionally();
				}
				else
				{
					// Opens the zip's folder in the shell. Example: a result of D\v.zip opens D.
					Process.Start(Path.GetDirectoryName((string)e.Result));
				}
			}
		}

		/// <summary>
		/// Reads ProductCode from HKCU\Software\&lt;company&gt;\&lt;label&gt;. A missing key or
		/// value ends in the catch and returns null.
		/// </summary>
		private static string GetProductCode()
		{
			try
			{
				// The key path is built from the company and label names in LabelSetup.
				string path = string.Format("Software\\{0}\\{1}", LabelSetup.CompanyName, LabelSetup.LabelName);
				RegistryKey productKey = Registry.CurrentUser.OpenSubKey(path);
				string productCode = productKey.GetValue("ProductCode").ToString();
				return productCode;
			}
			catch
			{
				return null;
			}
		}

		private static void Uninstall(string sbProductCode)
		{
			// msiexec runs only for a string that parses as a GUID; /passive /x removes the
			// product with a progress bar and no prompts.
			if (sbProductCode != null && Guid.TryParse(sbProductCode, out _))
			{
				Process.Start("msiexec.exe", $"/passive /x {sbProductCode}");
			}
		}

		private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The label shows the localized exporting caption above the percentage. The import
			// step reports nothing, so it shows no number.
			var percent = e.ProgressPercentage;

			lbAsScanGif.Invoke((MethodInvoker)(() =>
			{
				lbAsScanGif.Text = string.Concat(Strings.ScreenFilesManager_worker_ProgressChanged_Exporting,
					Environment.NewLine, percent + "%");
			}));
		}

		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// The argument is always an Args set by the export, import or uninstall starters.
			var args = (Args)e.Argument;
			if (args.Option == Args.Options.Export)
			{
				// Only the directory of this value is used later, so it need not carry the .zip
				// suffix added to args.Path.
				string path = dlgSaveQuarantine.FileName;
				Main.Quarantine.ExportFilesVaultToZip(args.Path,
					new ProgressDelegate(_worker.ReportProgress));

				e.Result = path;
			}

			if (args.Option == Args.Options.Import)
			{
				// Import passes no progress callback and sets no Result, so its completion neither
				// opens a folder nor uninstalls.
				Main.Quarantine.ImportFilesVault(args.Path, null);
			}

			if (args.Option == Args.Options.Uninstall)
			{
				// Writes the vault into a plain folder rather than a zip before uninstalling.
				Main.Quarantine.ExportFilesVaultToFolder(args.Path,
					new ProgressDelegate(_worker.ReportProgress));
				e.Result = Args.Options.Uninstall.ToString();
			}
		}

		/// <summary>
		/// Asks for a zip name and exports the whole vault on _worker. After the empty-vault
		/// message the method still goes on to the save dialog.
		/// </summary>
		private void btnExportFilesVault_Click(object sender, EventArgs e)
		{
			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
			{
				return;
			}

			if (Main.Quarantine.Items.Count == 0)
			{
				var messageDialog = new MessageDialog(Main, Strings.ThereAreNoAvailableFileSForExport);
				messageDialog.ShowDialog();
			}

			dlgSaveQuarantine.Filter = "*.zip*|*.zip*";
			dlgSaveQuarantine.OverwritePrompt = true;
			dlgSaveQuarantine.DefaultExt = "zip";
			dlgSaveQuarantine.AddExtension = true;
			// Suggests a localized default file name.
			dlgSaveQuarantine.FileName = Strings.ScreenFilesManager_btnExportFilesVault_Click_FilesVault;

			if (dlgSaveQuarantine.ShowDialog() == DialogResult.OK)
			{
				var args = new Args();
				args.Path = dlgSaveQuarantine.FileName;
				// Example: "Vault" becomes "Vault.zip". The check is case-sensitive, so "a.ZIP"
				// becomes "a.ZIP.zip".
				if (!args.Path.EndsWith(".zip"))
				{
					args.Path = args.Path + ".zip";
				}

				args.Option = Args.Options.Export;

				ScanGif();
				_worker.RunWorkerAsync(args);
			}
		}

		/// <summary>
		/// Lets the user pick any existing file, with no filter, and imports it on _worker.
		/// </summary>
		private void btnImportFilesVault_Click(object sender, EventArgs e)
		{
			if (Main == null)
			{
				return;
			}

			if (!LocalSettings.Regged && Main.IsTrialExpired)
			{
				Main.ShowScreen(ScreenControls.BeforeClean);
				return;
			}

			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
			{
				return;
			}

			var dialog = new OpenFileDialog();
			dialog.CheckFileExists = true;
			dialog.Multiselect = false;
			dialog.Title = Strings.ScreenFilesManager_btnImportFilesVault_Click_OpenExportedFile;

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				var args = new Args();
				args.Path = dialog.FileName;
				args.Option = Args.Options.Import;

				ScanGif();
				_worker.RunWorkerAsync(args);
			}
		}

		/// <summary>
		/// Exports to a folder under the user's Documents folder. worker_RunWorkerCompleted then
		/// starts uninstalling and closes the window. No busy check is made here.
		/// </summary>
		public void StartUninstallExport()
		{
			// SpecialFolder.Personal is the user's Documents folder, and the folder name is
			// localized.
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Strings.ScreenFilesManager_StartUninstallExport_FilesVault);

			var args = new Args();
			args.Path = path;
			args.Option = Args.Options.Uninstall;

			ScanGif();
			_worker.RunWorkerAsync(args);
		}

		#region ICentralized

		/// <summary>
		/// Resets the search box on every show and hide. On show, it unlocks a locked screen or
		/// just rebuilds the view.
		/// </summary>
		private void ScreenFilesManager_VisibleChanged(object sender, EventArgs e)
		{
			if (Main == null)
			{
				return;
			}

			// Every show or hide resets the search box to its placeholder.
			if (txtSearch.Text != null)
			{
				txtSearch.Text = Strings.ScreenCredentialsManager_ScreenCredentialsManager_Search;
				txtSearch.ForeColor = Skin.List.LighterItemColor;
			}

			// Unlocking calls UpdateGui itself, so the else branch is needed only when the screen
			// is not locked.
			if (Visible)
			{
				// A screen locked through BtnLock unlocks and rebuilds the next time it becomes
				// visible.
				if (_isWorkspaceLocked)
				{
					ToggleWorkspaceLocked(!_isWorkspaceLocked);
				}
				else
				{
					UpdateGui();
				}
			}
		}

		#endregion

		/// <summary>
		/// The message wording depends on the count: one string for several files and another for a
		/// single file. Clicking the dialog's link writes the list to a text file and opens it.
		/// </summary>
		public void ShowSkippedDialog(List<string> files)
		{
			MessageDialogClickAble dialog = new MessageDialogClickAble(Main,
				                files.Count > 1
					                ? Strings.SomeFilesCannotMovedVault
					                : Strings.TheseFileSCannotMovedVault,
				                Strings.ScreenFilesManager_ShowSkippedDialog_FilesSkipped,
				                Strings.ScreenFilesManager_ShowSkippedDialog_Details, 15, files);


			// Replaces skipped_files.txt in the Documents folder with this list and opens it. If
			// the old file cannot be deleted, the click is only logged.
			dialog.LinkClicked += () =>
			{
				string file = Path.Combine(Helper.DocumentsFolder, "skipped_files.txt");
				if (File.Exists(file))
				{
					if (FileOperation.SilentDelete(file))
					{
						// The file was just deleted, so AppendAllLines creates it fresh with one
						// path per line.
						File.AppendAllLines(file, files);
						Process.Start(file);
					}
					else
					{
						Util.Logger.Write("Something is holding file: " + file, false);
					}
				}
				else
				{
					File.AppendAllLines(file, files);
					Process.Start(file);
				}
			};

			Main?.DimAll();
			dialog.ShowDialog();
			Main?.UnDimAll();
		}

		private void OnColumnClicked(object source, ClickEventArgs e)
		{
			if (_bwImport.IsBusy || _bwExport.IsBusy || _worker.IsBusy)
			{
				return;
			}

			// Sorting is refused while a scan is running or pending.
			if (Main != null)
				if (Main.ScanState == ScanStates.InProgress || Main.ScanState == ScanStates.Pending)
					return;

			// The header checkbox of column 0 ticks or clears every row instead of sorting.
			if (e.ColumnIndex == 0)
			{
				// Copies the header box's Checked value into every row and its vault item.
				SetCheckAllState(list.Columns[0].Checked);
				return;
			}
			// Clicking the column that is already sorted flips the direction; clicking a different
			// column always starts descending. Example: size column descending, click size, now
			// ascending; click type, now type descending.
			isAscending = lastSelectedColumnIndex == e.ColumnIndex && !isAscending;
			lastSelectedColumnIndex = e.ColumnIndex;

			UpdateGui();
		}

		/// <summary>
		/// Waits until the queue file has gone quiet before reading it, or until three minutes
		/// pass. The loop sleeps 250 ms per pass and blocks the calling thread the whole time. If
		/// reading the file then throws, the method calls itself again and restarts the wait from
		/// scratch.
		/// </summary>
		public void StartImportProgress()
		{
			if (!LocalSettings.Regged && Main.IsTrialExpired)
			{
				Main.ShowScreen(ScreenControls.BeforeClean);
				return;
			}

			Util.Logger.Write("Started from context menu", false);

			bool information = false;
			DateTime start = DateTime.Now;

			while (!information)
			{
				// LastWriteTime is read again on every pass, so a file that is still being written
				// pushes the exit further back.
				FileInfo fInfo = new FileInfo(QueueFile);

				DateTime extraSec = fInfo.LastWriteTime.AddSeconds(1);

				// Time wait spent
				DateTime timeElapsed = start.AddMinutes(3);

				// 1 lw write + 1 sec < now 
				if ((DateTime.Now - extraSec).Seconds > 1)
				{
					Util.Logger.Write("Timeout expiered waiting for context menu input parametars", false);
					information = true;
				}

				// 3 min wait if something wong
				if (timeElapsed < DateTime.Now)
				{
					Util.Logger.Write("Timeout expiered 3 minuts max wait time!", false);
					information = true;
				}

				Thread.Sleep(50 * 5);
			}

			try
			{
				// A fresh list replaces any earlier queue before the file is read.
				QueuedFiles = new List<string>();
				QueuedFiles.AddRange(File.ReadAllLines(QueueFile));
			}
			catch
			{
				StartImportProgress();
				return;
			}

			Util.Logger.Write("Context menu - QueuedFiles count: " + QueuedFiles.Count, false);

			ScanGif();
			// The ContextMenu argument makes bwImport_DoWork read QueuedFiles instead of the
			// dialogs.
			_bwImport.RunWorkerAsync(ItemType.ContextMenu);
		}

		private void BtnLock_Click(object sender, EventArgs e)
		{
			// Locking is refused while an import, decryption or category edit is running.
			if (_bwImport.IsBusy || _bwExport.IsBusy || _bwEdit.IsBusy)
				return;

			// The password request is set before the trial check, so it is set even when the click
			// goes to BeforeClean.
			LocalSettings.VaultAskPassword = true;

			if (!LocalSettings.Regged && Main.IsTrialExpired)
			{
				Main.ShowScreen(ScreenControls.BeforeClean);
				return;
			}

			// Toggle visual state and operation
			ToggleWorkspaceLocked(!_isWorkspaceLocked);
			Main.scrLocalDocuments.UpdateGui();
			Main.ShowScreen(ScreenControls.LocalDocuments);
		}

		/// <summary>
		/// Locking empties both lists and disables them; unlocking rebuilds them through UpdateGui.
		/// </summary>
		private void ToggleWorkspaceLocked(bool lockWorkspace)
		{
			_isWorkspaceLocked = lockWorkspace;
			// One chained assignment enables or disables every editing control together.
			transpRemoveCat.Enabled = txtSearch.Enabled = 
				transpAddCat.Enabled = btnDelete.Enabled = btnEdit.Enabled = listCategory.Enabled = list.Enabled = !lockWorkspace;
			
			if (lockWorkspace)
			{
				list.BeginUpdate();
				list.Items.Clear();
				list.EndUpdate();


				listCategory.BeginUpdate();
				listCategory.Items.Clear();
				listCategory.EndUpdate();
			}
			else
			{
				UpdateGui();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// base.Dispose also disposes the child controls added to Controls.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout at 96 DPI, which the constructor scales afterwards. The sample rows
		/// added here are removed whenever UpdateGui rebuilds the lists, and the placeholder texts
		/// ending in '*' are replaced in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			GLColumn colCategoryName = new GLColumn();
			GLColumn colCategoryCount = new GLColumn();
			GLItem categoryItem1 = new GLItem();
			GLSubItem categoryItem1Name = new GLSubItem();
			GLSubItem categoryItem1Count = new GLSubItem();
			GLItem categoryItem2 = new GLItem();
			GLSubItem categoryItem2Name = new GLSubItem();
			GLSubItem categoryItem2Count = new GLSubItem();
			GLItem categoryItem3 = new GLItem();
			GLSubItem categoryItem3Name = new GLSubItem();
			GLSubItem categoryItem3Count = new GLSubItem();
			GLColumn colFileName = new GLColumn();
			GLColumn colFileType = new GLColumn();
			GLColumn colFileSize = new GLColumn();
			GLItem listItem1 = new GLItem();
			GLSubItem listItem1FileName = new GLSubItem();
			GLSubItem listItem1FileType = new GLSubItem();
			GLSubItem listItem1FileSize = new GLSubItem();
			this.dlgSaveQuarantine = new SaveFileDialog();
			this.dlgAddQuarantine = new OpenFileDialog();
			this.dlgFolderQuarantine = new FolderBrowserDialog();
			this.dlgSaveToFolderQuarantine = new FolderBrowserDialog();
			this.btnImportFilesVault = new PictureBox();
			this.btnAddFolder = new PictureBox();
			this.btnEdit = new PictureBox();
			this.btnExportFilesVault = new PictureBox();
			this.btnDelete = new PictureBox();
			this.btnAddFile = new PictureBox();
			this.lTitle = new Label();
			this.listCategory = new GlacialList();
			this.transpRemoveCat = new TransparentControl();
			this.transpAddCat = new TransparentControl();
			this.lbAsScanGif = new TransparentControl();
			this.txtSearch = new SearchCombo();
			this.btnBack = new ImageButton();
			this.list = new GlacialList();
			this.btnLock = new PictureBox();
			((ISupportInitialize)(this.btnImportFilesVault)).BeginInit();
			((ISupportInitialize)(this.btnAddFolder)).BeginInit();
			((ISupportInitialize)(this.btnEdit)).BeginInit();
			((ISupportInitialize)(this.btnExportFilesVault)).BeginInit();
			((ISupportInitialize)(this.btnDelete)).BeginInit();
			((ISupportInitialize)(this.btnAddFile)).BeginInit();
			((ISupportInitialize)(this.btnBack)).BeginInit();
			((ISupportInitialize)(this.btnLock)).BeginInit();
			this.SuspendLayout();
			// 
			// dlgAddQuarantine
			// 
			this.dlgAddQuarantine.Multiselect = true;
			// 
			// dlgFolderQuarantine
			// 
			this.dlgFolderQuarantine.ShowNewFolderButton = false;
			// 
			// btnImportFilesVault
			// 
			this.btnImportFilesVault.Image = Resources.icon_import;
			this.btnImportFilesVault.Location = new Point(610, 30);
			this.btnImportFilesVault.Margin = new Padding(0, 5, 0, 5);
			this.btnImportFilesVault.Name = "btnImportFilesVault";
			this.btnImportFilesVault.Size = new Size(28, 28);
			this.btnImportFilesVault.SizeMode = PictureBoxSizeMode.Zoom;
			this.btnImportFilesVault.TabIndex = 231;
			this.btnImportFilesVault.TabStop = false;
			this.btnImportFilesVault.Click += new EventHandler(this.btnImportFilesVault_Click);
			this.btnImportFilesVault.MouseHover += new EventHandler(this.btnImportFilesVault_MouseHover);
			// 
			// btnAddFolder
			// 
			this.btnAddFolder.Image = Resources.icon_folder;
			this.btnAddFolder.Location = new Point(471, 30);
			this.btnAddFolder.Margin = new Padding(0, 5, 0, 5);
			this.btnAddFolder.Name = "btnAddFolder";
			this.btnAddFolder.Size = new Size(28, 28);
			this.btnAddFolder.SizeMode = PictureBoxSizeMode.Zoom;
			this.btnAddFolder.TabIndex = 228;
			this.btnAddFolder.TabStop = false;
			this.btnAddFolder.Click += new EventHandler(this.OnAddFolder);
			this.btnAddFolder.MouseHover += new EventHandler(this.btnAddFolder_MouseHover);
			// 
			// btnEdit
			// 
			this.btnEdit.Image = Resources.icon_edit;
			this.btnEdit.Location = new Point(541, 30);
			this.btnEdit.Margin = new Padding(0, 5, 0, 5);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new Size(28, 28);
			this.btnEdit.SizeMode = PictureBoxSizeMode.Zoom;
			this.btnEdit.TabIndex = 227;
			this.btnEdit.TabStop = false;
			this.btnEdit.Click += new EventHandler(this.OnEdit);
			this.btnEdit.MouseHover += new EventHandler(this.btnEdit_MouseHover);
			// 
			// btnExportFilesVault
			// 
			this.btnExportFilesVault.Image = Resources.icon_export;
			this.btnExportFilesVault.Location = new Point(645, 30);
			this.btnExportFilesVault.Margin = new Padding(0, 5, 0, 5);
			this.btnExportFilesVault.Name = "btnExportFilesVault";
			this.btnExportFilesVault.Size = new Size(28, 28);
			this.btnExportFilesVault.SizeMode = PictureBoxSizeMode.Zoom;
			this.btnExportFilesVault.TabIndex = 223;
			this.btnExportFilesVault.TabStop = false;
			this.btnExportFilesVault.Click += new EventHandler(this.btnExportFilesVault_Click);
			this.btnExportFilesVault.MouseHover += new EventHandler(this.btnOpen_MouseHover);
			// 
			// btnDelete
			// 
			this.btnDelete.Image = Resources.icon_delete;
			this.btnDelete.Location = new Point(506, 30);
			this.btnDelete.Margin = new Padding(0, 5, 0, 5);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new Size(28, 28);
			this.btnDelete.SizeMode = PictureBoxSizeMode.Zoom;
			this.btnDelete.TabIndex = 216;
			this.btnDelete.TabStop = false;
			this.btnDelete.Click += new EventHandler(this.OnUnlockQuarantine);
			this.btnDelete.MouseHover += new EventHandler(this.btnDelete_MouseHover);
			// 
			// btnAddFile
			// 
			this.btnAddFile.Image = Resources.icon_add;
			this.btnAddFile.Location = new Point(436, 30);
			this.btnAddFile.Margin = new Padding(0, 5, 0, 5);
			this.btnAddFile.Name = "btnAddFile";
			this.btnAddFile.Size = new Size(28, 28);
			this.btnAddFile.SizeMode = PictureBoxSizeMode.Zoom;
			this.btnAddFile.TabIndex = 215;
			this.btnAddFile.TabStop = false;
			this.btnAddFile.Click += new EventHandler(this.OnAddQuarantine);
			this.btnAddFile.MouseHover += new EventHandler(this.btnAddFile_MouseHover);
			// 
			// lTitle
			// 
			this.lTitle.AutoSize = true;
			this.lTitle.Font = new Font("Trebuchet MS", 24F, FontStyle.Bold);
			this.lTitle.Location = new Point(18, 21);
			this.lTitle.Margin = new Padding(0);
			this.lTitle.Name = "lTitle";
			this.lTitle.Size = new Size(107, 40);
			this.lTitle.TabIndex = 232;
			this.lTitle.Text = "Vault*";
			// 
			// listCategory
			// 
			this.listCategory.AllowColumnResize = false;
			this.listCategory.AllowMultiselect = false;
			this.listCategory.AlternateBackground = Color.DarkGreen;
			this.listCategory.AlternatingColors = false;
			this.listCategory.AutoHeight = false;
			this.listCategory.BackColor = Color.FromArgb(76, 85, 100);
			this.listCategory.BackgroundStretchToFit = true;
			this.listCategory.BorderColor = Color.Black;
			this.listCategory.BorderStyle = FlatStyle.Flat;
			this.listCategory.BorderWidth = 1;
			this.listCategory.CheckBoxChecked = Resources.add_category;
			this.listCategory.CheckBoxPenOffsetHorizontal = -3;
			this.listCategory.CheckBoxUnchecked = Resources.add_category;
			this.listCategory.CheckBoxUncheckedDisabled = Resources.add_category;
			this.listCategory.CheckBoxUncheckedPen = Resources.delete_category;
			colCategoryName.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.None;
			colCategoryName.Asteriks = false;
			colCategoryName.CheckBoxes = false;
			colCategoryName.CheckBoxInHeader = true;
			colCategoryName.Checked = false;
			colCategoryName.Enabled = false;
			colCategoryName.ImageAlignment = HorizontalAlignment.Left;
			colCategoryName.MaxColumnWidth = 0;
			colCategoryName.MinimumColumnWidth = 0;
			colCategoryName.Name = "col";
			colCategoryName.NumericSort = false;
			colCategoryName.Text = "Categories";
			colCategoryName.TextAlignment = ContentAlignment.MiddleLeft;
			colCategoryName.Width = 125;
			colCategoryCount.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.None;
			colCategoryCount.Asteriks = false;
			colCategoryCount.CheckBoxes = false;
			colCategoryCount.CheckBoxInHeader = true;
			colCategoryCount.CheckBoxRightPlacement = true;
			colCategoryCount.Checked = false;
			colCategoryCount.Enabled = false;
			colCategoryCount.ImageAlignment = HorizontalAlignment.Left;
			colCategoryCount.MaxColumnWidth = 0;
			colCategoryCount.MinimumColumnWidth = 0;
			colCategoryCount.Name = "count";
			colCategoryCount.NumericSort = false;
			colCategoryCount.Text = "";
			colCategoryCount.TextAlignment = ContentAlignment.MiddleRight;
			colCategoryCount.Width = 60;
			this.listCategory.Columns.AddRange(new GLColumn[] {
			colCategoryName,
			colCategoryCount});
			this.listCategory.ControlStyle = GLControlStyles.SuperFlat;
			this.listCategory.Font = new Font("Trebuchet MS", 9.75F);
			this.listCategory.ForeColor = Color.WhiteSmoke;
			this.listCategory.FullRowSelect = true;
			this.listCategory.GridColor = Color.Black;
			this.listCategory.GridColorHorizontal = Color.DimGray;
			this.listCategory.GridLines = GLGridLines.gridHorizontal;
			this.listCategory.GridLinesInHeader = false;
			this.listCategory.GridLineStyle = GLGridLineStyles.gridSolid;
			this.listCategory.GridLineWidth = 1F;
			this.listCategory.GridTypes = GLGridTypes.gridNormal;
			this.listCategory.HeaderContentAlignment = ContentAlignment.MiddleRight;
			this.listCategory.HeaderFont = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.listCategory.HeaderHeight = 24;
			this.listCategory.HeaderVisible = true;
			this.listCategory.HeaderWordWrap = false;
			this.listCategory.HideHorizontalScroll = true;
			this.listCategory.HotColumnTracking = false;
			this.listCategory.HotItemTracking = false;
			this.listCategory.HotTrackingColor = Color.LightGray;
			this.listCategory.HoverEvents = true;
			this.listCategory.HoverTime = 1;
			this.listCategory.ImageColumnAccending = Resources.uparrow;
			this.listCategory.ImageColumnDescending = Resources.downarrow;
			this.listCategory.ImageList = null;
			this.listCategory.ItemHeight = 24;
			categoryItem1.BackColor = Color.White;
			categoryItem1.ForeColor = Color.Black;
			categoryItem1.RowBorderColor = Color.Black;
			categoryItem1.RowBorderSize = 0;
			categoryItem1Name.BackColor = Color.Empty;
			categoryItem1Name.Checked = false;
			categoryItem1Name.ForceText = false;
			categoryItem1Name.ForeColor = Color.Transparent;
			categoryItem1Name.ImageAlignment = HorizontalAlignment.Left;
			categoryItem1Name.Text = "asddas";
			categoryItem1Name.TextAlignment = ContentAlignment.MiddleLeft;
			categoryItem1Count.BackColor = Color.Empty;
			categoryItem1Count.Checked = false;
			categoryItem1Count.ForceText = false;
			categoryItem1Count.ForeColor = Color.Transparent;
			categoryItem1Count.ImageAlignment = HorizontalAlignment.Left;
			categoryItem1Count.Text = "0";
			categoryItem1Count.TextAlignment = ContentAlignment.MiddleLeft;
			categoryItem1.SubItems.AddRange(new GLSubItem[] {
			categoryItem1Name,
			categoryItem1Count});
			categoryItem1.Text = "asddas";
			categoryItem2.BackColor = Color.White;
			categoryItem2.ForeColor = Color.Black;
			categoryItem2.RowBorderColor = Color.Black;
			categoryItem2.RowBorderSize = 0;
			categoryItem2Name.BackColor = Color.Empty;
			categoryItem2Name.Checked = false;
			categoryItem2Name.ForceText = false;
			categoryItem2Name.ForeColor = Color.Transparent;
			categoryItem2Name.ImageAlignment = HorizontalAlignment.Left;
			categoryItem2Name.Text = "asdadsad";
			categoryItem2Name.TextAlignment = ContentAlignment.MiddleLeft;
			categoryItem2Count.BackColor = Color.Empty;
			categoryItem2Count.Checked = false;
			categoryItem2Count.ForceText = false;
			categoryItem2Count.ForeColor = Color.Transparent;
			categoryItem2Count.ImageAlignment = HorizontalAlignment.Left;
			categoryItem2Count.Text = "11";
			categoryItem2Count.TextAlignment = ContentAlignment.MiddleLeft;
			categoryItem2.SubItems.AddRange(new GLSubItem[] {
			categoryItem2Name,
			categoryItem2Count});
			categoryItem2.Text = "asdadsad";
			categoryItem3.BackColor = Color.White;
			categoryItem3.ForeColor = Color.Black;
			categoryItem3.RowBorderColor = Color.Black;
			categoryItem3.RowBorderSize = 0;
			categoryItem3Name.BackColor = Color.Empty;
			categoryItem3Name.Checked = false;
			categoryItem3Name.ForceText = false;
			categoryItem3Name.ForeColor = Color.Transparent;
			categoryItem3Name.ImageAlignment = HorizontalAlignment.Left;
			categoryItem3Name.Text = "asdadsads";
			categoryItem3Name.TextAlignment = ContentAlignment.MiddleLeft;
			categoryItem3Count.BackColor = Color.Empty;
			categoryItem3Count.Checked = false;
			categoryItem3Count.ForceText = false;
			categoryItem3Count.ForeColor = Color.Transparent;
			categoryItem3Count.ImageAlignment = HorizontalAlignment.Left;
			categoryItem3Count.Text = "111";
			categoryItem3Count.TextAlignment = ContentAlignment.MiddleLeft;
			categoryItem3.SubItems.AddRange(new GLSubItem[] {
			categoryItem3Name,
			categoryItem3Count});
			categoryItem3.Text = "asdadsads";
			this.listCategory.Items.AddRange(new GLItem[] {
			categoryItem1,
			categoryItem2,
			categoryItem3});
			this.listCategory.ItemWordWrap = false;
			this.listCategory.ListStates = ListStates.stateNone;
			this.listCategory.Location = new Point(25, 80);
			this.listCategory.MinimalnaSirinaKolone = 0;
			this.listCategory.MouseEventHandled = false;
			this.listCategory.Name = "listCategory";
			this.listCategory.Padding = new Padding(6, 3, 0, 3);
			this.listCategory.RadioButton = false;
			this.listCategory.RadioChecked = null;
			this.listCategory.RadioUnchecked = null;
			this.listCategory.RadioUncheckedDisabled = null;
			this.listCategory.Selectable = true;
			this.listCategory.SelectedTextColor = Color.Transparent;
			this.listCategory.SelectionColor = Color.Transparent;
			this.listCategory.ShowBorder = false;
			this.listCategory.ShowFocusRect = false;
			this.listCategory.Size = new Size(190, 240);
			this.listCategory.SortType = SortTypes.InsertionSort;
			this.listCategory.SuperFlatClickedColor = Color.FromArgb(76, 85, 100);
			this.listCategory.SuperFlatHeaderColor = Color.FromArgb(76, 85, 100);
			this.listCategory.TabIndex = 213;
			this.listCategory.SelectedIndexChanged += new GlacialList.ClickedEventHandler(this.OnSelectedCategoryChanged);
			this.listCategory.RightCheckBoxHeaderClicked += new GlacialList.ClickedEventHandler(this.listCategory_RightCheckBoxHeaderClicked);
			this.listCategory.LeftCheckBoxHeaderClicked += new GlacialList.ClickedEventHandler(this.listCategory_LeftCheckBoxHeaderClicked);
			// 
			// transpRemoveCat
			// 
			this.transpRemoveCat.BackColor = Color.Transparent;
			this.transpRemoveCat.Image = null;
			this.transpRemoveCat.Location = new Point(194, 80);
			this.transpRemoveCat.Margin = new Padding(0);
			this.transpRemoveCat.Name = "transpRemoveCat";
			this.transpRemoveCat.Size = new Size(15, 22);
			this.transpRemoveCat.TabIndex = 230;
			this.transpRemoveCat.Text = "transparentControl2";
			this.transpRemoveCat.Click += new EventHandler(this.transpRemoveCat_Click);
			this.transpRemoveCat.MouseHover += new EventHandler(this.transpRemoveCat_MouseHover);
			// 
			// transpAddCat
			// 
			this.transpAddCat.BackColor = Color.Transparent;
			this.transpAddCat.Image = null;
			this.transpAddCat.Location = new Point(27, 80);
			this.transpAddCat.Margin = new Padding(0);
			this.transpAddCat.Name = "transpAddCat";
			this.transpAddCat.Size = new Size(15, 22);
			this.transpAddCat.TabIndex = 229;
			this.transpAddCat.Click += new EventHandler(this.transpAddCat_Click);
			this.transpAddCat.MouseHover += new EventHandler(this.transpAddCat_MouseHover);
			// 
			// lbAsScanGif
			// 
			this.lbAsScanGif.BackColor = Color.Transparent;
			this.lbAsScanGif.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.lbAsScanGif.Image = Resources.scan_gif1;
			this.lbAsScanGif.Location = new Point(340, 92);
			this.lbAsScanGif.Margin = new Padding(0);
			this.lbAsScanGif.Name = "lbAsScanGif";
			this.lbAsScanGif.Size = new Size(220, 220);
			this.lbAsScanGif.TabIndex = 226;
			this.lbAsScanGif.TabStop = false;
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new Point(680, 30);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new Size(181, 27);
			this.txtSearch.TabIndex = 225;
			this.txtSearch.TextChanged += new EventHandler(this.txtSearch_TextChanged);
			this.txtSearch.Enter += new EventHandler(this.txtSearch_Enter);
			this.txtSearch.Leave += new EventHandler(this.txtSearch_Leave);
			// 
			// btnBack
			// 
			this.btnBack.BackColor = Color.Transparent;
			this.btnBack.GuideEventHandled = false;
			this.btnBack.HeaderButton = false;
			this.btnBack.HorizontalniPomakTexta = 0;
			this.btnBack.Image = Resources.btn_main_color1_normal;
			this.btnBack.ImageDisabled = Resources.btn_disabled;
			this.btnBack.ImageNormal = Resources.btn_main_color1_normal;
			this.btnBack.ImagePressed = Resources.btn_main_color1_pressed;
			this.btnBack.ImageTracking = Resources.btn_main_color1_hover;
			this.btnBack.InitialImage = Resources.btn_main_color1_normal;
			this.btnBack.IsPressed = false;
			this.btnBack.Location = new Point(384, 346);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new Size(115, 30);
			this.btnBack.SizeMode = PictureBoxSizeMode.StretchImage;
			this.btnBack.TabIndex = 212;
			this.btnBack.TabStop = false;
			this.btnBack.Text = "Back*";
			this.btnBack.TextAlignment = ContentAlignment.MiddleCenter;
			this.btnBack.TextAlternateColor = Color.White;
			this.btnBack.TextColor = Color.White;
			this.btnBack.TextDisabledColor = Color.FromArgb(80, 255, 255, 255);
			this.btnBack.TextFont = new Font("Trebuchet MS", 10F, FontStyle.Bold);
			this.btnBack.TextHoverColor = Color.White;
			this.btnBack.Click += new EventHandler(this.OnBack);
			// 
			// list
			// 
			this.list.AllowColumnResize = false;
			this.list.AllowMultiselect = false;
			this.list.AlternateBackground = Color.DarkGreen;
			this.list.AlternatingColors = false;
			this.list.AutoHeight = false;
			this.list.BackColor = Color.FromArgb(46, 55, 64, 66);
			this.list.BackgroundStretchToFit = true;
			this.list.BorderColor = Color.FromArgb(46, 55, 64);
			this.list.BorderStyle = FlatStyle.Flat;
			this.list.BorderWidth = 1;
			this.list.CheckBoxChecked = Resources.checkbox_check2;
			this.list.CheckBoxPenOffsetHorizontal = -10;
			this.list.CheckBoxUnchecked = Resources.checkbox_uncheck2;
			this.list.CheckBoxUncheckedDisabled = Resources.checkbox_uncheck2_disabled;
			this.list.CheckBoxUncheckedPen = Resources.icon_edit2;
			colFileName.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.None;
			colFileName.Asteriks = false;
			colFileName.CheckBoxes = true;
			colFileName.CheckBoxInHeader = true;
			colFileName.Checked = false;
			colFileName.Enabled = false;
			colFileName.ImageAlignment = HorizontalAlignment.Left;
			colFileName.MaxColumnWidth = 300;
			colFileName.MinimumColumnWidth = 50;
			colFileName.Name = "FileName";
			colFileName.NumericSort = false;
			colFileName.Text = "File Name*";
			colFileName.TextAlignment = ContentAlignment.MiddleLeft;
			colFileName.Width = 220;
			colFileType.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.None;
			colFileType.Asteriks = false;
			colFileType.CheckBoxes = false;
			colFileType.CheckBoxInHeader = false;
			colFileType.Checked = false;
			colFileType.Enabled = false;
			colFileType.ImageAlignment = HorizontalAlignment.Left;
			colFileType.MaxColumnWidth = 300;
			colFileType.MinimumColumnWidth = 50;
			colFileType.Name = "FileType";
			colFileType.NumericSort = false;
			colFileType.Text = "File Type*";
			colFileType.TextAlignment = ContentAlignment.MiddleCenter;
			colFileType.Width = 220;
			colFileSize.ActivatedEmbeddedType = GLActivatedEmbeddedTypes.None;
			colFileSize.Asteriks = false;
			colFileSize.CheckBoxes = false;
			colFileSize.CheckBoxInHeader = false;
			colFileSize.Checked = false;
			colFileSize.Enabled = false;
			colFileSize.ImageAlignment = HorizontalAlignment.Right;
			colFileSize.MaxColumnWidth = 300;
			colFileSize.MinimumColumnWidth = 50;
			colFileSize.Name = "FileSize";
			colFileSize.NumericSort = false;
			colFileSize.Text = "File Size*";
			colFileSize.TextAlignment = ContentAlignment.MiddleCenter;
			colFileSize.Width = 220;
			this.list.Columns.AddRange(new GLColumn[] {
			colFileName,
			colFileType,
			colFileSize});
			this.list.ControlStyle = GLControlStyles.SuperFlat;
			this.list.Font = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.list.ForeColor = Color.White;
			this.list.FullRowSelect = true;
			this.list.GridColor = Color.DimGray;
			this.list.GridColorHorizontal = Color.DimGray;
			this.list.GridLines = GLGridLines.gridBoth;
			this.list.GridLinesInHeader = true;
			this.list.GridLineStyle = GLGridLineStyles.gridSolid;
			this.list.GridLineWidth = 1F;
			this.list.GridTypes = GLGridTypes.gridNormal;
			this.list.HeaderContentAlignment = ContentAlignment.MiddleCenter;
			this.list.HeaderFont = new Font("Trebuchet MS", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.list.HeaderHeight = 24;
			this.list.HeaderVisible = true;
			this.list.HeaderWordWrap = false;
			this.list.HideHorizontalScroll = true;
			this.list.HotColumnTracking = false;
			this.list.HotItemTracking = false;
			this.list.HotTrackingColor = Color.White;
			this.list.HoverEvents = true;
			this.list.HoverTime = 1;
			this.list.ImageColumnAccending = Resources.downarrow;
			this.list.ImageColumnDescending = Resources.uparrow;
			this.list.ImageList = null;
			this.list.ItemHeight = 24;
			listItem1.BackColor = Color.White;
			listItem1.ForeColor = Color.Black;
			listItem1.RowBorderColor = Color.Black;
			listItem1.RowBorderSize = 0;
			listItem1FileName.BackColor = Color.Empty;
			listItem1FileName.Checked = false;
			listItem1FileName.ForceText = false;
			listItem1FileName.ForeColor = Color.Transparent;
			listItem1FileName.ImageAlignment = HorizontalAlignment.Left;
			listItem1FileName.Text = "111";
			listItem1FileName.TextAlignment = ContentAlignment.MiddleLeft;
			listItem1FileType.BackColor = Color.Empty;
			listItem1FileType.Checked = false;
			listItem1FileType.ForceText = false;
			listItem1FileType.ForeColor = Color.Transparent;
			listItem1FileType.ImageAlignment = HorizontalAlignment.Left;
			listItem1FileType.Text = "1111";
			listItem1FileType.TextAlignment = ContentAlignment.MiddleLeft;
			listItem1FileSize.BackColor = Color.Empty;
			listItem1FileSize.Checked = false;
			listItem1FileSize.ForceText = false;
			listItem1FileSize.ForeColor = Color.Transparent;
			listItem1FileSize.ImageAlignment = HorizontalAlignment.Left;
			listItem1FileSize.Text = "111";
			listItem1FileSize.TextAlignment = ContentAlignment.MiddleLeft;
			listItem1.SubItems.AddRange(new GLSubItem[] {
			listItem1FileName,
			listItem1FileType,
			listItem1FileSize});
			listItem1.Text = "111";
			this.list.Items.AddRange(new GLItem[] {
			listItem1});
			this.list.ItemWordWrap = false;
			this.list.ListStates = ListStates.stateNone;
			this.list.Location = new Point(215, 80);
			this.list.MinimalnaSirinaKolone = 0;
			this.list.MouseEventHandled = false;
			this.list.Name = "list";
			this.list.Padding = new Padding(5, 0, 5, 0);
			this.list.RadioButton = false;
			this.list.RadioChecked = null;
			this.list.RadioUnchecked = null;
			this.list.RadioUncheckedDisabled = null;
			this.list.Selectable = true;
			this.list.SelectedTextColor = Color.Black;
			this.list.SelectionColor = Color.White;
			this.list.ShowBorder = false;
			this.list.ShowFocusRect = false;
			this.list.Size = new Size(660, 240);
			this.list.SortType = SortTypes.InsertionSort;
			this.list.SuperFlatClickedColor = Color.FromArgb(76, 85, 100);
			this.list.SuperFlatHeaderColor = Color.FromArgb(76, 85, 100);
			this.list.TabIndex = 214;
			this.list.ColumnClickedEvent += new GlacialList.ClickedEventHandler(this.OnColumnClicked);
			this.list.ItemChangedEvent += new ChangedEventHandler(this.OnListItemChanged);
			this.list.HoverEvent += new GlacialList.HoverEventDelegate(this.list_HoverEvent);
			this.list.MouseOverCell += new GlacialList.HoverEventDelegate(this.list_MouseOverCell);
			// 
			// btnLock
			// 
			this.btnLock.Image = Resources.icon_lock;
			this.btnLock.Location = new Point(576, 30);
			this.btnLock.Margin = new Padding(0, 5, 0, 5);
			this.btnLock.Name = "btnLock";
			this.btnLock.Size = new Size(28, 28);
			this.btnLock.SizeMode = PictureBoxSizeMode.Zoom;
			this.btnLock.TabIndex = 233;
			this.btnLock.TabStop = false;
			this.btnLock.Click += new EventHandler(this.BtnLock_Click);
			this.btnLock.MouseHover += new EventHandler(this.BtnLock_MouseHover);
			// 
			// ScreenFilesManager
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.FromArgb(64, 64, 64);
			this.BackgroundImageLayout = ImageLayout.None;
			this.Controls.Add(this.transpRemoveCat);
			this.Controls.Add(this.transpAddCat);
			this.Controls.Add(this.btnLock);
			this.Controls.Add(this.lTitle);
			this.Controls.Add(this.listCategory);
			this.Controls.Add(this.btnImportFilesVault);
			this.Controls.Add(this.btnAddFolder);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.lbAsScanGif);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.btnExportFilesVault);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnAddFile);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.list);
			this.DoubleBuffered = true;
			this.Name = "ScreenFilesManager";
			this.Size = new Size(900, 405);
			this.VisibleChanged += new EventHandler(this.ScreenFilesManager_VisibleChanged);
			((ISupportInitialize)(this.btnImportFilesVault)).EndInit();
			((ISupportInitialize)(this.btnAddFolder)).EndInit();
			((ISupportInitialize)(this.btnEdit)).EndInit();
			((ISupportInitialize)(this.btnExportFilesVault)).EndInit();
			((ISupportInitialize)(this.btnDelete)).EndInit();
			((ISupportInitialize)(this.btnAddFile)).EndInit();
			((ISupportInitialize)(this.btnBack)).EndInit();
			((ISupportInitialize)(this.btnLock)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
