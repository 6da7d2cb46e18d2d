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
        /// Fetches and fills the articles screen, then opens it. A failed request returns null, so
        /// ToString throws and the alert shows.
        /// </summary>
        async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            try
            {
                var value = e.Item as sources;
				Utilities u = new Utilities(RN_Constants.GetArticle(value.id));
				// Awaited, so the UI thread is free until the request finishes.
				var results = await Task.Run(u.sendRequest);
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				ArticlesViewModel.instance.ArticleTitle = "Science and Nature - " + value.name;
				// Not awaited; the page is pushed once its data is filled through the shared view
				// model.
				Navigation.PushAsync(new Articles());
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
