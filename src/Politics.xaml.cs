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
		void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			try{
				sources value = e.Item as sources;
				Navigation.PushAsync(new Articles());
				var u = new Utilities (RN_Constants.GetArticle (value.id));
				var results = Task.Run (() => u.sendRequest ()).Result;
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				// Title becomes "Politics - " plus the source name.
				ArticlesViewModel.instance.ArticleTitle = "Politics - " + value.name;
				LV.SelectedItem = null;
			}catch(Exception ex){
				// The alert has no title. The Articles page pushed above stays on the stack.
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}

		}
	}
}
