/*
 * The order in which a SortDescription sorts CollectionViewSource's view.
 */
namespace Elite.Silverlight.Data
{
	public enum ListSortDirection
	{
		Ascending,
		Descending
	}
}
