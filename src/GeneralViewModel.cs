/*
 * Fetches the general-category source list while constructing, sets the Refresh flag around the
 * fetch, and exposes the result along with two bindable flags.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RoosterNews
{
	public class GeneralViewModel : BaseViewModel
	{

		private List<sources> _Sourcelist = new List<sources>();
		private bool _AIrunning;
		private bool _Refresh;

		public GeneralViewModel()
		{		
			GetData();


		}

		private void GetData()
		{
			// Refresh is true only while the blocking fetch runs; since GetData runs inside the
			// constructor, it is false again by the time construction returns.
			Refresh = true;
			Utilities Utils = new Utilities(RN_Constants.GetSource(RN_Constants.category.general.ToString()));
			var response = Task.Run(Utils.sendRequest).Result;
			var JSONData = JsonConvert.DeserializeObject<ReplyData>(response.ToString());
			Sourcelist = JSONData.sources;
			Refresh = false;
		}


		public List<sources> Sourcelist
		{
			get { return _Sourcelist; }
			set { _Sourcelist = value; RaisePropertyChanged("Sourcelist"); }
		}

		public bool AIrunning
		{
			get { return _AIrunning; }
			set { _AIrunning = value; RaisePropertyChanged("AIrunning"); }
		}

		public bool Refresh
		{
			get { return _Refresh; }
			set { _Refresh = value; RaisePropertyChanged("Refresh"); }
		}
	}
}
