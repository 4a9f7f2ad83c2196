/*
 * Drives the main form through its controls. xUnit builds a new instance per test, so each test
 * shows its own form, finds its only TreeView and ListView, and disposes the form afterwards.
 * Tests pick tree nodes by the CultureInfo in their Tag, set SelectedNode, and read back the
 * second list column.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Shell.NET.CultureExplorerW;
using Xunit;

namespace Shell.NET.CultureExplorerW.Tests
{
	/// <summary>
	/// Tests of the main form: the culture tree, the property list and its layout.
	/// </summary>
	public class AppFormTests : IDisposable
	{
		private AppForm m_form = new AppForm();
		private TreeView m_tree;
		private ListView m_list;

		public AppFormTests()
		{
			m_form.Show();
			m_tree = m_form.Controls.OfType<TreeView>().Single();
			m_list = m_form.Controls.OfType<ListView>().Single();
		}

		public void Dispose()
		{
			m_form.Dispose();
		}

		private TreeNode Node(TreeNodeCollection nodes, string name)
		{
			return nodes.Cast<TreeNode>().Single(n => ((CultureInfo)n.Tag).Name == name);
		}

		private string[] Values()
		{
			return m_list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
		}

		[Fact]
		public void TreeHoldsNeutralCulturesWithTheirSpecificOnesBelow()
		{
			string[] names = m_tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
			string[] neutral = CultureInfo.GetCultures(CultureTypes.NeutralCultures).Select(c => c.EnglishName).ToArray();
			// The top level holds only neutral cultures, in the order of their English names under
			// the current culture's string comparison.
			Assert.Equal(neutral.OrderBy(n => n, StringComparer.CurrentCulture), names);

			TreeNode france = Node(Node(m_tree.Nodes, "fr").Nodes, "fr-FR");
			bool win32 = CultureInfo.GetCultures(CultureTypes.InstalledWin32Cultures).Any(c => c.Name == "fr-FR");
			Assert.Equal("French (France)", france.Text);
			// The expected color depends on whether this machine lists fr-FR among installed Win32
			// cultures, so it is computed the same way.
			Assert.Equal(win32 ? Color.Green : Color.Gray, france.ForeColor);
		}

		[Fact]
		public void NeutralCultureShowsItsNamesAndCalendar()
		{
			m_tree.SelectedNode = Node(m_tree.Nodes, "fr");
			Assert.Equal(new string[] { "fr", "French", "français", "Neutral", "N/A", "N/A", "N/A",
				"System.Globalization.GregorianCalendar", "N/A", "N/A", "N/A", "N/A" }, Values());
		}

		[Fact]
		public void SpecificCultureFormatsNumberMoneyAndNow()
		{
			CultureInfo de = new CultureInfo("de-DE");
			// Reading the clock before and after the selection brackets the moment the form
			// formatted now, so a minute or day change in between still matches one of the two.
			DateTime before = DateTime.Now;
			m_tree.SelectedNode = Node(Node(m_tree.Nodes, "de").Nodes, "de-DE");
			DateTime after = DateTime.Now;
			string[] values = Values();

			Assert.Equal(new string[] { "de-DE", "German (Germany)", "Deutsch (Deutschland)", "Specific", "False",
				"33.500,75", 1750.25.ToString("c", de), "System.Globalization.GregorianCalendar" }, values.Take(8));
			string[] formats = { "d", "D", "t", "T" };
			for (int i = 0; i < formats.Length; i++)
				Assert.Contains(values[8 + i], new string[] { before.ToString(formats[i], de), after.ToString(formats[i], de) });
		}

		[Fact]
		public void ValueColumnFillsTheListWhenResized()
		{
			m_form.Width += 200;
			// After a resize, the two columns together span exactly the list's client width.
			Assert.Equal(m_list.ClientSize.Width, m_list.Columns[0].Width + m_list.Columns[1].Width);
		}
	}
}
