/*
 * Shows a list of sources; a tap downloads that source's articles, stores them in the shared
 * ArticlesViewModel.instance under an "Entertainment - " title and pushes the Articles page.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace RoosterNews
{
	public partial class Entertainment : ContentPage
	{
		public Entertainment ()
		{
			InitializeComponent ();
		}
		async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			try{
				// An item that is not a sources gives null here, so value.id throws and the catch
				// shows the alert.
				sources value = e.Item as sources;
				var u = new Utilities (RN_Constants.GetArticle (value.id));
				var results = await Task.Run (() => u.sendRequest ());
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				ArticlesViewModel.instance.ArticleTitle = "Entertainment - " + value.name;
				Navigation.PushAsync(new Articles());
				LV.SelectedItem = null;
			}catch(Exception ex){
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}

		}
	}
}
