/*
 * Loads sports sources at construction: it requests the category URL, waits for the reply,
 * deserializes it and assigns its sources to Sourcelist.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RoosterNews
{
	public class SportsViewModel:BaseViewModel
	{
		private List<sources> _Sourcelist = new List<sources>();

		public SportsViewModel()
		{
			GetData();
		}

		private void GetData()
		{
			// Passes the enum name sport, in the singular, so that exact string is what GetSource
			// receives.
			var url = RN_Constants.GetSource(RN_Constants.category.sport.ToString());
			var Utils = new Utilities(url);
			var response = Task.Run(() => Utils.sendRequest()).Result;

			//Ready to use
			string responseJsonString = response.ToString();
			var JSONData = JsonConvert.DeserializeObject<ReplyData>(responseJsonString);
			Sourcelist = JSONData.sources;
		}

		public List<sources> Sourcelist
		{
			get { return _Sourcelist; }
			set
			{
				_Sourcelist = value;
				RaisePropertyChanged("Sourcelist");
			}
		}
	}
}
