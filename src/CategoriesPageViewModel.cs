/*
 * Builds the page list for the categories view, which holds only the General page added in the
 * constructor.
 */
using System.Collections.Generic;
using Xamarin.Forms;


namespace RoosterNews
{
	public class CategoriesPageViewModel : BaseViewModel
	{

		private List<ContentPage> _tabs = new List<ContentPage>();

		public CategoriesPageViewModel()
		{
			tabs.Add(new General());
		}

		public List<ContentPage> tabs
		{
			get { return _tabs; }
			set { _tabs = value; RaisePropertyChanged("tabs"); }
		}
	}
}
