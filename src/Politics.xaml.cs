/*
 * Shows a list of sources; a tap downloads the chosen source's articles, loads them into
 * ArticlesViewModel.instance titled "Politics - " plus the source name, and pushes Articles.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RoosterNews
{
	public partial class Politics : ContentPage
	{
		public Politics ()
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
				// All three view-model fields are set before the Articles page is built, which
				// reads them.
				ArticlesViewModel.instance.ArticleTitle = "Politics - " + value.name;
				Navigation.PushAsync(new Articles());
				LV.SelectedItem = null;
			}catch(Exception ex){
				// The alert has no title. No Articles page is pushed.
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}

		}
	}
}
