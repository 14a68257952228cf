/*
 * Checks CollectionViewSource on an ObservableCollection of syndication items, and the sample's
 * two converters with fixed inputs.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.ServiceModel.Syndication;
using Elite.Silverlight.Data;
using Xunit;

namespace Silverlight.Tests
{
	public class DataTests
	{
		[Fact]
		public void CollectionViewSourceSortsFiltersAndFollowsItsSource()
		{
			ObservableCollection<SyndicationItem> items = new ObservableCollection<SyndicationItem>();
			CollectionViewSource view = new CollectionViewSource { Source = items };
			view.SortDescriptions.Add(new SortDescription { PropertyName = "PublishDate", Direction = ListSortDirection.Descending });
			// Each Add raises CollectionChanged, so the view refreshes by itself: days 10, 2 and
			// 14 sorted descending give 14, 10, 2.
			foreach (int day in new[] { 10, 2, 14 })
			{
				items.Add(new SyndicationItem("March " + day, "", null) { PublishDate = new DateTime(2009, 3, day) });
			}
			Func<string> titles = () => string.Join(", ", view.View.Select(item => ((SyndicationItem)item).Title.Text));
			Assert.Equal("March 14, March 10, March 2", titles());

			// Direction is a plain property, so changing it raises nothing and Refresh must be
			// called.
			view.SortDescriptions[0].Direction = ListSortDirection.Ascending;
			view.Refresh();
			Assert.Equal("March 2, March 10, March 14", titles());

			// Adding a handler does not refresh either; this handler rejects only March 10.
			view.Filter += (sender, e) => e.Accept = ((SyndicationItem)e.Item).Title.Text != "March 10";
			view.Refresh();
			Assert.Equal("March 2, March 14", titles());
		}

		[Fact]
		public void ConvertersOfTheSample()
		{
			StringToUriConverter uri = new StringToUriConverter();
			Assert.Equal(new Uri("http://feeds.example/a"), uri.Convert("http://feeds.example/a", typeof(Uri), null, null));
			Assert.Throws<InvalidOperationException>(() => uri.Convert("", typeof(Uri), null, null));

			// Invariant culture keeps the '/' in the format a plain slash, since '/' stands for
			// the culture's date separator.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Assert.Equal("14/03/2009 18:05", new FormatDateTimeConverter().Convert(new DateTimeOffset(2009, 3, 14, 18, 5, 0, TimeSpan.Zero), typeof(string), "dd/MM/yyyy HH:mm", null));
		}
	}
}
