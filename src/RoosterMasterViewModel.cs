/*
 * Builds a fixed menu of nine category entries, each pairing an image file name with a display
 * title, and exposes them through RoosterMasterList.
 */
using System.Collections.Generic;

namespace RoosterNews
{
	public class RoosterMasterViewModel : BaseViewModel
	{

		public RoosterMasterViewModel()
		{
			getdata();
		}

		/// <summary>
		/// Appends rather than replaces, so a second call leaves duplicates; Add also bypasses the
		/// setter, so no change notification is raised.
		/// </summary>
		public void getdata()
		{
			RoosterMasterList.Add(new RoosterMasterModel { theImage = "General.png", theTitle = "General" });
			RoosterMasterList.Add(new RoosterMasterModel { theImage = "Business.png", theTitle = "Business" });
			RoosterMasterList.Add(new RoosterMasterModel { theImage = "Politics.png", theTitle = "Politics" });
			RoosterMasterList.Add(new RoosterMasterModel { theImage = "Sports.png", theTitle = "Sports" });
			RoosterMasterList.Add(new RoosterMasterModel { theImage = "Entertainment.png", theTitle = "Entertainment" });
			RoosterMasterList.Add(new RoosterMasterModel { theImage = "Music.png", theTitle = "Music" });
			RoosterMasterList.Add(new RoosterMasterModel { theImage = "Gaming.png", theTitle = "Gaming" });
			RoosterMasterList.Add(new RoosterMasterModel { theImage = "Science.png", theTitle = "Science and Nature" });
			RoosterMasterList.Add(new RoosterMasterModel { theImage = "Technology.png", theTitle = "Technology" });

		}
		/// <summary>
		/// Its initializer runs before the constructor body despite being declared later, so the
		/// list exists when getdata first adds to it.
		/// </summary>
		private List<RoosterMasterModel> _RoosterMasterList = new List<RoosterMasterModel>();
		public List<RoosterMasterModel> RoosterMasterList
		{
			get { return _RoosterMasterList; }
			set
			{
				_RoosterMasterList = value;
				RaisePropertyChanged("RoosterMasterList");
			}
		}

	}
}
