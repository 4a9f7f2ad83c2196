/*
 * Shows every culture in a tree and the selected culture's properties in a two-column list. On
 * load, neutral cultures become root nodes and each specific culture is placed under its parent
 * root; a specific culture whose parent is not a root is left out. Selecting a node fills the
 * value column by fixed row index, so the row order built in InitializeComponent and the indexes
 * used in AfterSelect must stay in step. Selecting a specific culture also changes the current
 * thread's culture.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using LR.App;
using LR.Windows.Forms;

namespace Shell.NET.CultureExplorerW
{
	/// <summary>
	/// Main dialog of the application.
	/// </summary>
	public class AppForm : BaseForm
	{
		private TreeView m_treeCultures;
		private Splitter splitter1;
		private ListView m_listView;
		private ColumnHeader coName;
		private ColumnHeader coValue;

		public AppForm() : this(null) { }

		public AppForm(AppConfig config) : base(config)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Update the layout
			m_listView_Resize(null, null);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppForm));
			this.m_treeCultures = new System.Windows.Forms.TreeView();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.m_listView = new System.Windows.Forms.ListView();
			this.coName = new System.Windows.Forms.ColumnHeader();
			this.coValue = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// m_treeCultures
			// 
			this.m_treeCultures.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_treeCultures.Location = new System.Drawing.Point(0, 0);
			this.m_treeCultures.Name = "m_treeCultures";
			this.m_treeCultures.Size = new System.Drawing.Size(298, 246);
			this.m_treeCultures.Sorted = true;
			this.m_treeCultures.TabIndex = 0;
			this.m_treeCultures.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_treeCultures_AfterSelect);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(298, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(9, 246);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// m_listView
			// 
			this.m_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.coName,
																						 this.coValue});
			this.m_listView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_listView.FullRowSelect = true;
			this.m_listView.GridLines = true;
			this.m_listView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
																					   new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
																																														 new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Culture code"),
																																														 new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))))}, -1),
																					   new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
																																														 new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "English name"),
																																														 new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0))))}, -1),
																					   new System.Windows.Forms.ListViewItem(new string[] {
																																			   "Native name",
																																			   ""}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)))),
																					   new System.Windows.Forms.ListViewItem(new string[] {
																																			   "Culture type",
																																			   ""}, -1),
																					   new System.Windows.Forms.ListViewItem(new string[] {
																																			   "Win32",
																																			   ""}, -1),
																					   new System.Windows.Forms.ListViewItem(new string[] {
																																			   "Number",
																																			   ""}, -1),
																					   new System.Windows.Forms.ListViewItem(new string[] {
																																			   "Currency",
																																			   ""}, -1),
																					   new System.Windows.Forms.ListViewItem(new string[] {
																																			   "Calendar type",
																																			   ""}, -1),
																					   new System.Windows.Forms.ListViewItem(new string[] {
																																			   "Current date (short)",
																																			   ""}, -1),
																					   new System.Windows.Forms.ListViewItem(new string[] {
																																			   "Current date (long)",
																																			   ""}, -1),
																					   new System.Windows.Forms.ListViewItem(new string[] {
																																			   "Current time (short)",
																																			   ""}, -1),
																					   new System.Windows.Forms.ListViewItem(new string[] {
																																			   "Current time (long)",
																																			   ""}, -1)});
			this.m_listView.LabelWrap = false;
			this.m_listView.Location = new System.Drawing.Point(307, 0);
			this.m_listView.MultiSelect = false;
			this.m_listView.Name = "m_listView";
			this.m_listView.Size = new System.Drawing.Size(277, 246);
			this.m_listView.TabIndex = 2;
			this.m_listView.UseCompatibleStateImageBehavior = false;
			this.m_listView.View = System.Windows.Forms.View.Details;
			this.m_listView.Resize += new System.EventHandler(this.m_listView_Resize);
			// 
			// coName
			// 
			this.coName.Text = "Property";
			this.coName.Width = -1;
			// 
			// coValue
			// 
			this.coValue.Text = "Value";
			this.coValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.coValue.Width = 167;
			// 
			// AppForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(584, 246);
			this.Controls.Add(this.m_listView);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.m_treeCultures);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AppForm";
			this.Text = "Shell.NET - Culture explorer";
			this.Load += new System.EventHandler(this.formCultures_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void formCultures_Load(object sender, System.EventArgs e)
		{
			// Add the neutral cultures
			foreach (CultureInfo c in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
			{
				TreeNode node = new TreeNode(c.EnglishName);
				node.Tag = c;

				m_treeCultures.Nodes.Add(node);
			}

			// Add the specific cultures
			foreach (CultureInfo c in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
			{
				// FindNode searches only root nodes, so this depends on the neutral loop having
				// run first; a null result skips the culture.
				TreeNode parent = FindNode(c.Parent);
				if (parent != null)
				{
					TreeNode node = new TreeNode(c.EnglishName);
					node.Tag = c;
					parent.Nodes.Add(node);

					// Green marks cultures found among the installed Win32 cultures, gray marks
					// the rest.
					if (IsWin32Culture(c))
						node.ForeColor = Color.Green;
					else
						node.ForeColor = Color.Gray;
				}
			}
		}

		private void m_treeCultures_AfterSelect(object sender,
			System.Windows.Forms.TreeViewEventArgs e)
		{
			CultureInfo c = (CultureInfo)m_treeCultures.SelectedNode.Tag;
			
			m_listView.Items[0].SubItems[1].Text = c.Name;
			m_listView.Items[1].SubItems[1].Text = c.EnglishName;
			m_listView.Items[2].SubItems[1].Text = c.NativeName;

			if (c.IsNeutralCulture)
			{
				m_listView.Items[3].SubItems[1].Text = "Neutral";

				// Rows 4 and later are set to N/A, and then row 7 is overwritten because a neutral
				// culture still has a calendar.
				for (int i = 4; i < m_listView.Items.Count; i++)
					m_listView.Items[i].SubItems[1].Text = "N/A";
				m_listView.Items[7].SubItems[1].Text = c.Calendar.ToString(); // This is generic
			}
			else
			{
				// Need to set the culture, even if is not new...
				Thread.CurrentThread.CurrentCulture = c;

				m_listView.Items[3].SubItems[1].Text = "Specific";
				m_listView.Items[4].SubItems[1].Text = IsWin32Culture(c).ToString();
				// These format calls and the DateTime strings below use the thread culture set
				// above, so they show this culture's own formats.
				m_listView.Items[5].SubItems[1].Text = String.Format("{0:n}", 33500.75); // Number formatting
				m_listView.Items[6].SubItems[1].Text = String.Format("{0:c}", 1750.25); // Currency formatting
				m_listView.Items[7].SubItems[1].Text = c.Calendar.ToString();
				m_listView.Items[8].SubItems[1].Text = DateTime.Now.ToShortDateString();
				m_listView.Items[9].SubItems[1].Text = DateTime.Now.ToLongDateString();
				m_listView.Items[10].SubItems[1].Text = DateTime.Now.ToShortTimeString();
				m_listView.Items[11].SubItems[1].Text = DateTime.Now.ToLongTimeString();
			}
		}

		private bool IsWin32Culture(CultureInfo c)
		{
			// Each call rescans the full list of installed Win32 cultures, and on load this runs
			// once for every specific culture.
			foreach (CultureInfo wc in CultureInfo.GetCultures(CultureTypes.InstalledWin32Cultures))
			{
				if (wc.Equals(c))
					return true;
			}
			return false;
		}

		private TreeNode FindNode(CultureInfo c)
		{
			foreach (TreeNode tn in m_treeCultures.Nodes)
			{
				// The cast-free Equals works because every root Tag is a CultureInfo set by the
				// load loop.
				if (tn.Tag.Equals(c))
					return tn;
			}
			return null;
		}

		private void m_listView_Resize(object sender, System.EventArgs e)
		{
			// A width of -2 auto-sizes this last column so it fills the list's remaining width.
			coValue.Width = -2;
		}
	}
}
