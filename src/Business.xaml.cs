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
		/// Pushes Articles before fetching. That page reads its data from the shared
		/// ArticlesViewModel.instance, which is filled below.
		/// </summary>
		void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			try{
				sources value = e.Item as sources;
				Navigation.PushAsync(new Articles());
				var u = new Utilities (RN_Constants.GetArticle (value.id));
				var results = Task.Run (() => u.sendRequest ()).Result;
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				// Title becomes "Business - " followed by the source name.
				ArticlesViewModel.instance.ArticleTitle = "Business - " + value.name;
				LV.SelectedItem = null;
			}catch(Exception ex){
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}

		}
	}
}
