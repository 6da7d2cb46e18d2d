using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RoosterNews
{
    public partial class scienceandnature : ContentPage
    {
        public scienceandnature()
        {
            InitializeComponent();

			NavigationPage.SetHasBackButton(this, false);
		}

        /// <summary>
        /// Opens the articles screen, then fetches and fills it. A failed request returns null, so
        /// ToString throws and the alert shows.
        /// </summary>
        void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            try
            {
                var list = e.Item as sources;
				// Not awaited; the page is pushed before its data is loaded and filled through the
				// shared view model.
				Navigation.PushAsync(new Articles());
				Utilities DATA = new Utilities(RN_Constants.GetArticle(list.id));
				// Blocks the UI thread until the request finishes.
				var returnView = Task.Run(DATA.sendRequest).Result;
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(returnView.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				ArticlesViewModel.instance.ArticleTitle = "Science and Nature - " + list.name;
				// Clears the selection so tapping the same outlet again raises the event again.
				LV.SelectedItem = null;
			}
			catch (Exception)
			{
				DisplayAlert(null, "Error Fetching Data", "Ok");
			}
        }
    }
}
