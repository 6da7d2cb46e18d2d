/*
 * Handles taps on its source list by fetching the source's articles, filling
 * ArticlesViewModel.instance with a "Gaming - " title and navigating to Articles; any exception
 * ends in an alert instead.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace RoosterNews
{
	public partial class Gaming : ContentPage
	{
		public Gaming ()
		{
			InitializeComponent ();
		}
		async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			try{
				sources value = e.Item as sources;
				var u = new Utilities (RN_Constants.GetArticle (value.id));
				var results = await Task.Run (() => u.sendRequest ());
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				ArticlesViewModel.instance.ArticleTitle = "Gaming - " + value.name;
				// Pushed after the fetch, so a failed one leaves this page on top with the alert.
				Navigation.PushAsync(new Articles());
				// Clears the row highlight once navigation has started; on failure the catch skips
				// this, so the row stays selected.
				LV.SelectedItem = null;
			}catch(Exception ex){
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}

		}
	}
}
