/*
 * Shows a list of sources; tapping one fetches its articles in the background, loads them into
 * ArticlesViewModel.instance with a "General - " title and opens the Articles page, or alerts on
 * error.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace RoosterNews
{
	public partial class General : ContentPage
	{
		public General ()
		{
			InitializeComponent ();
		}
		async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			try{
				sources value = e.Item as sources;
				var u = new Utilities (RN_Constants.GetArticle (value.id));
				var results = await Task.Run (() => u.sendRequest ());
				// If the response deserializes to null, the next line throws and the alert shows,
				// though rnarticle has already been replaced.
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				ArticlesViewModel.instance.ArticleTitle = "General - " + value.name;
				Navigation.PushAsync(new Articles());
				LV.SelectedItem = null;
			}catch(Exception ex){
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}
		}
	}
}
