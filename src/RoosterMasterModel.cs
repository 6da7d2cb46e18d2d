/*
 * Holds one menu entry's image name and title, calling RaisePropertyChanged with the property's
 * own name each time either is set.
 */
namespace RoosterNews
{
	public class RoosterMasterModel : BaseViewModel
	{
		private string _Image;
        private string _Title;

		public RoosterMasterModel()
		{
		}

		public string theImage
		{
			get { return _Image; }
			set
			{
				_Image = value;
				RaisePropertyChanged("theImage");
			}
		}

		public string theTitle
		{
			get { return _Title; }
			set
			{
				_Title = value;
				RaisePropertyChanged("theTitle");
			}
		}
	}
}
