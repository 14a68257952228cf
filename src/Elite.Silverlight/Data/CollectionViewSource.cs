/*
 * Keeps a read-only list of the Source items that pass the Filter event, ordered by the
 * SortDescriptions in turn. Refresh rebuilds the whole list: it runs every item through Filter,
 * sorts by each description's property read by reflection, then clears and refills the collection
 * that View wraps. Setting Source calls Refresh, and so does any change raised by a Source that
 * reports collection changes. Editing SortDescriptions or adding Filter handlers does not, so
 * Refresh must be called after them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;

namespace Elite.Silverlight.Data
{
	/// <summary>Gives in View the items of Source that Filter accepts, ordered by SortDescriptions.</summary>
	public class CollectionViewSource : DependencyObject
	{
		public static readonly DependencyProperty SourceProperty =
			DependencyProperty.Register("Source", typeof(IEnumerable), typeof(CollectionViewSource), new PropertyMetadata(null, OnSourceChanged));

		/// <summary>
		/// View wraps this collection, so clearing and refilling it is what View's watchers see.
		/// </summary>
		private readonly ObservableCollection<object> items = new ObservableCollection<object>();

		public CollectionViewSource()
		{
			this.View = new ReadOnlyObservableCollection<object>(this.items);
			this.SortDescriptions = new Collection<SortDescription>();
		}

		public event EventHandler<FilterCollectionEventArgs> Filter;

		public IEnumerable Source
		{
			get { return (IEnumerable)this.GetValue(SourceProperty); }
			set { this.SetValue(SourceProperty, value); }
		}

		public ReadOnlyObservableCollection<object> View { get; private set; }

		public Collection<SortDescription> SortDescriptions { get; private set; }

		private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			CollectionViewSource view = (CollectionViewSource)d;
			// Unhooking the old source stops a replaced collection from still refreshing this
			// view.
			if (e.OldValue is INotifyCollectionChanged)
			{
				((INotifyCollectionChanged)e.OldValue).CollectionChanged -= view.source_CollectionChanged;
			}
			if (e.NewValue is INotifyCollectionChanged)
			{
				((INotifyCollectionChanged)e.NewValue).CollectionChanged += view.source_CollectionChanged;
			}
			view.Refresh();
		}

		private void source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			this.Refresh();
		}

		public void Refresh()
		{
			List<object> accepted = new List<object>();
			if (this.Source != null)
			{
				foreach (object item in this.Source)
				{
					FilterCollectionEventArgs args = new FilterCollectionEventArgs(item);
					// With no handler every item passes, since the arguments start with Accept set
					// to true.
					if (this.Filter != null)
					{
						this.Filter(this, args);
					}
					if (args.Accept)
					{
						accepted.Add(item);
					}
				}
			}

			// OrderBy keeps the order of the items that compare equal
			IOrderedEnumerable<object> sorted = accepted.OrderBy(item => 0);
			foreach (SortDescription sort in this.SortDescriptions)
			{
				string name = sort.PropertyName;
				// The key looks the property up by name on each item's runtime type, on every
				// comparison.
				Func<object, object> key = item => item.GetType().GetProperty(name).GetValue(item, null);
				// ThenBy lets each later description break the ties left by the earlier ones.
				sorted = sort.Direction == ListSortDirection.Ascending ? sorted.ThenBy(key) : sorted.ThenByDescending(key);
			}

			this.items.Clear();
			foreach (object item in sorted)
			{
				this.items.Add(item);
			}
		}
	}
}
