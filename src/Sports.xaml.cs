/*
 * Page of sources whose tap handler runs the article lookup for one source and hands the result to
 * the Articles page through a shared view-model instance, prefixing the title with "Sports - ".
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace RoosterNews
{
	public partial class Sports : ContentPage
	{
		public Sports ()
		{
			InitializeComponent ();
		}
		async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			// Fetches by source id, fills ArticlesViewModel.instance, then pushes Articles. Any
			// exception shows the alert.
			try{
				sources value = e.Item as sources;
				// The source id is the only input used to build the request target.
				var u = new Utilities (RN_Constants.GetArticle (value.id));
				var results = await Task.Run (() => u.sendRequest ());
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				ArticlesViewModel.instance.ArticleTitle = "Sports - " + value.name;
				Navigation.PushAsync(new Articles());
				LV.SelectedItem = null;
			}catch(Exception ex){
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}

		}
	}
}
