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
		/// <summary>
		/// Handles a tap on a source row. ArticlesViewModel.instance gets the parsed articles and a
		/// "Gaming - " title.
		/// </summary>
		void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			try{
				sources value = e.Item as sources;
				// Pushed before the fetch, so this page is on the stack even when the alert
				// appears.
				Navigation.PushAsync(new Articles());
				var u = new Utilities (RN_Constants.GetArticle (value.id));
				var results = Task.Run (() => u.sendRequest ()).Result;
				ArticlesViewModel.instance.rnarticle = JsonConvert.DeserializeObject<RN_Articles>(results.ToString());
				ArticlesViewModel.instance.ArticleList = ArticlesViewModel.instance.rnarticle.articles;
				ArticlesViewModel.instance.ArticleTitle = "Gaming - " + value.name;
				LV.SelectedItem = null;
			}catch(Exception ex){
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}

		}
	}
}
