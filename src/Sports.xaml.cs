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
		void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			// Pushes Articles, fetches by source id, then fills ArticlesViewModel.instance. Any
			// exception shows the alert.
			try{
				sources value = e.Item as sources;
				Navigation.PushAsync(new Articles());
				var u = new Utilities (RN_Constants.GetArticle (value.id));
				var results = Task.Run (() => u.sendRequest ()).Result;
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				ArticlesViewModel.instance.ArticleTitle = "Sports - " + value.name;
				LV.SelectedItem = null;
			}catch(Exception ex){
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}

		}
	}
}
