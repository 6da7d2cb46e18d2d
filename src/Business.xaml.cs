/*
 * Shows a list of sources; a tap fetches that source's articles, deserializes them into the shared
 * ArticlesViewModel.instance under a "Business - " title and opens Articles, or shows an error
 * alert.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RoosterNews
{
	public partial class Business : ContentPage
	{
		public Business ()
		{
			InitializeComponent ();
		}
		/// <summary>
		/// Pushes Articles after fetching. That page reads its data from the shared
		/// ArticlesViewModel.instance, which is filled first.
		/// </summary>
		async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			try{
				sources value = e.Item as sources;
				var u = new Utilities (RN_Constants.GetArticle (value.id));
				// Task.Run keeps the request off the UI thread, and the await returns to it before
				// the view model and navigation are touched.
				var results = await Task.Run (() => u.sendRequest ());
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				ArticlesViewModel.instance.ArticleTitle = "Business - " + value.name;
				Navigation.PushAsync(new Articles());
				LV.SelectedItem = null;
			}catch(Exception ex){
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}

		}
	}
}
