/*
 * Adds a static helper to the partial ucPvField page that reports whether a tree node is
 * top-level.
 */
using Infragistics.Win.UltraWinTree;
using QuareTix.PVexpress.Deklarationen;
using QuareTix.WorkflowManager;

namespace QuareTix.PVexpress.MainPages
{
	public partial class ucPvField : Page, IPvFieldView
	{
		#region Private Methods

		private static bool IsRootNode(UltraTreeNode node)
		{
			// Level 0 marks top-level nodes; any child node has a higher level and returns false.
			return node.Level == 0;
		}

		#endregion
	}
}
