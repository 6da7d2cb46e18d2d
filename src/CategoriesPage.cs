/*
 * A tabbed page built from its XAML markup by InitializeComponent.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace RoosterNews
{
	public partial class CategoriesPage : TabbedPage
	{
		public CategoriesPage()
		{
			InitializeComponent();
		}
	}
}
