/*
 * Shows an RSS feed in a list that can be filtered and sorted. On load, the DataSource resource
 * downloads the feed through a proxy on the hosting server and fills its observable Items
 * collection. The rssView CollectionViewSource filters and sorts those items. Typing in txtKey
 * refreshes the view, and the sort radio buttons change its sort direction. The two converters
 * turn link strings into Uri values and publish dates into formatted text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel.Syndication;
using System.Net;
using System.Xml;
using System.Collections.ObjectModel;
using System.Globalization;
using Utilities = Elite.Silverlight.Utilities;
using Elite.Silverlight;
using Elite.Silverlight.Data;

namespace Silverlight
{
    public partial class CollectionViewSourceSample : UserControl
    {
        public CollectionViewSourceSample()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            dataSource = Resources["dataSource"] as DataSource;
            // Load only starts an asynchronous download. Items stay empty until the response
            // arrives.
            dataSource.Load();
        }

        private void sort_Checked(object sender, RoutedEventArgs e)
        {
            CollectionViewSource view = Resources["rssView"] as CollectionViewSource;
            // Nothing happens when the resource is missing or is not a CollectionViewSource.
            if (view != null)
            {
                SortDescription sort = view.SortDescriptions[0];
                sort.Direction = (sender == sortAscending) ? ListSortDirection.Ascending : ListSortDirection.Descending;

                view.Refresh();
            }
        }

        private void txtKey_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Refresh runs rssView_Filter again for every item, so the list follows each
            // keystroke.
            rssView.Refresh();
        }

        private void rssView_Filter(object sender, FilterCollectionEventArgs e)
        {
            SyndicationItem item = e.Item as SyndicationItem;
            if (item != null)
            {
                // Matching is case-insensitive and looks for the key anywhere in the title. For
                // example, key "SILVER" accepts the title "Silverlight tips". An empty key accepts
                // every item.
                e.Accept = item.Title.Text.ToLower().Contains(txtKey.Text.ToLower()) || txtKey.Text == string.Empty;
            }
        }
    }

    public class DataSource
    {
        public ObservableCollection<SyndicationItem> Items { get; private set; }

        public DataSource()
        {
            Items = new ObservableCollection<SyndicationItem>();
        }

        public void Load()
        {
            WebClient client = new WebClient();
            client.OpenReadCompleted += new OpenReadCompletedEventHandler(client_OpenReadCompleted);
            // The request goes to proxy.axd on the same host and port that served the application,
            // with the feed address in its query string.
            client.OpenReadAsync(new Uri("http://" + Application.Current.Host.Source.Host + ":" + Application.Current.Host.Source.Port + "/proxy.axd?url=http://feeds.example/sampleblog"));
        }

        private void client_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            Rss20FeedFormatter formatter = new Rss20FeedFormatter();
            // If the download failed, reading e.Result throws instead of returning a stream.
            using (XmlReader reader = XmlReader.Create(e.Result))
            {
                formatter.ReadFrom(reader);
            }

            // The existing collection is cleared and refilled rather than replaced, so bindings to
            // Items keep seeing the same instance.
            Items.Clear();

            foreach (SyndicationItem item in formatter.Feed.Items)
            {
                Items.Add(item);
            }
        }
    }

    public class StringToUriConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string str = value as string;
            // Null, empty and non-string values are all rejected. A string that is not an absolute
            // URI makes the Uri constructor throw.
            if (string.IsNullOrEmpty(str)) {
                throw new InvalidOperationException("Null or invalid value type to convert");
            }

            return new Uri(str);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Uri uri = value as Uri;
            if (uri == null)
            {
                throw new InvalidOperationException("Null or invalid value type to convert");
            }

            return uri.AbsoluteUri;
        }
    }

    public class FormatDateTimeConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a DateTimeOffset and the converter parameter a format string. With
            // "yyyy-MM-dd", a value on 5 March 2010 gives "2010-03-05".
            DateTimeOffset date = (DateTimeOffset)value;
            string format = (string)parameter;

            return date.ToString(format, CultureInfo.CurrentCulture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string date = (string)value;
            string format = (string)parameter;

            // ParseExact throws a FormatException when the text does not match the same format
            // string.
            return DateTimeOffset.ParseExact(date, format, CultureInfo.CurrentCulture);
        }
    }
}
