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
		void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			try{
                // If Item is null, reading value.id below throws, and the catch turns that into
                // the error alert.
                sources value = e.Item as sources;
                
                Navigation.PushAsync(new Articles());
				var u = new Utilities (RN_Constants.GetArticle (value.id));
				var results = Task.Run (() => u.sendRequest ()).Result;
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				// Title becomes "Music - " plus the source name.
				ArticlesViewModel.instance.ArticleTitle = "Music - " + value.name;
				LV.SelectedItem = null;
			}catch(Exception ex){
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}

		}
	}
}
