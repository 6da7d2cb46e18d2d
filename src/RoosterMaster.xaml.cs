using System;
using Xamarin.Forms;

namespace RoosterNews
{
	public partial class RoosterMaster : ContentPage
	{
		public RoosterMaster ()
		{
			InitializeComponent ();
		}
		/// <summary>
		/// Pushes the tapped category's page. Building it fetches its sources, so a failure shows
		/// the alert as the category pages do.
		/// </summary>
		void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
		{
			try{
				RoosterMasterModel value = e.Item as RoosterMasterModel;
				Page page = null;
				switch (value.theTitle) {
				case "General": page = new General (); break;
				case "Business": page = new Business (); break;
				case "Politics": page = new Politics (); break;
				case "Sports": page = new Sports (); break;
				case "Entertainment": page = new Entertainment (); break;
				case "Music": page = new Music (); break;
				case "Gaming": page = new Gaming (); break;
				case "Science and Nature": page = new scienceandnature (); break;
				case "Technology": page = new Technology (); break;
				}
				Navigation.PushAsync(page);
				LV.SelectedItem = null;
			}catch(Exception){
				DisplayAlert (null, "Error Fetching Data", "Ok");
			}
		}
	}
}
