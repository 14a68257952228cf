/*
 * Carries one item through Filter; Accept starts true, so unhandled items pass.
 */
using System;

namespace Elite.Silverlight.Data
{
	public class FilterCollectionEventArgs : EventArgs
	{
		public FilterCollectionEventArgs(object item)
		{
			this.Item = item;
			this.Accept = true;
		}

		public object Item { get; private set; }

		public bool Accept { get; set; }
	}
}
