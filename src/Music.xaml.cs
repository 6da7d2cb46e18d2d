/*
 * Shows a list of sources; a tap fetches that source's articles, puts them into the shared
 * ArticlesViewModel.instance titled "Music - " plus the source name, then opens Articles, alerting
 * on any error.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RoosterNews
{
	public partial class Music : ContentPage
	{
		public Music ()
		{
			InitializeComponent ();
		}
		async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			try{
                sources value = e.Item as sources;
                
				var u = new Utilities (RN_Constants.GetArticle (value.id));
				// Runs sendRequest on a pool thread so the UI stays responsive while it waits.
				var results = await Task.Run (() => u.sendRequest ());
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				ArticlesViewModel.instance.ArticleTitle = "Music - " + value.name;
				Navigation.PushAsync(new Articles());
				LV.SelectedItem = null;
			}catch(Exception ex){
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}

		}
	}
}
