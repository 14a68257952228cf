/*
 * Names an item property and a direction that CollectionViewSource sorts by at each Refresh.
 */
namespace Elite.Silverlight.Data
{
	public class SortDescription
	{
		public string PropertyName { get; set; }

		public ListSortDirection Direction { get; set; }
	}
}
