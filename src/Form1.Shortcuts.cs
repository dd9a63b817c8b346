using System.Windows.Forms;

namespace ionTimer
{
	public partial class Form1
	{
		/// <summary>
		/// Mono registers a menu item's shortcut keys only when the item is added with them already
		/// set, while InitializeComponent sets them after adding the items; adding the items again
		/// registers them. The Mode menu goes first, as it is the tabs' own menu.
		/// </summary>
		private void RegisterShortcuts()
		{
			foreach (ContextMenuStrip menu in new ContextMenuStrip[] { contextMenuStrip2, contextMenuStrip1 })
			{
				ToolStripItem[] items = new ToolStripItem[menu.Items.Count];
				menu.Items.CopyTo(items, 0);
				menu.Items.Clear();
				menu.Items.AddRange(items);
			}
		}
	}
}
