using Xamarin.Forms;

namespace RoosterNews
{
	public partial class Articles : ContentPage
	{
		/// <summary>
		/// Bound to the shared ArticlesViewModel.instance, which the category pages fill before
		/// pushing this page.
		/// </summary>
		public Articles ()
		{
			InitializeComponent ();
		}
	}
}
