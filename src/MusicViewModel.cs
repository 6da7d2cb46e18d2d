using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RoosterNews
{
	public class MusicViewModel : BaseViewModel
	{

		private List<sources> _Sourcelist = new List<sources>();

		/// <summary>
		/// Unlike the other category view models, the constructor does not call GetData, so
		/// Sourcelist stays empty.
		/// </summary>
		public MusicViewModel()
		{
		}

		private void GetData()
		{
			Utilities DATA = new Utilities(RN_Constants.GetSource(RN_Constants.category.music.ToString()));
			var returnView = Task.Run(DATA.sendRequest).Result;
			// A non-success reply yields null, so ToString throws.
			var tempDATA = JsonConvert.DeserializeObject<ReplyData>(returnView.ToString());
			Sourcelist = tempDATA.sources;
		}

		public List<sources> Sourcelist
		{
			get { return _Sourcelist; }
			set { _Sourcelist = value; RaisePropertyChanged("Sourcelist"); }
		}		
	}
}
