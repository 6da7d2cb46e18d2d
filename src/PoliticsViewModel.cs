/*
 * Fetches the politics source list when constructed: it builds a URL from the category name, sends
 * the request synchronously, deserializes the JSON reply and publishes its sources through
 * Sourcelist.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RoosterNews
{
	public class PoliticsViewModel:BaseViewModel
	{
		private List<sources> _Sourcelist = new List<sources>();

		public PoliticsViewModel()
		{
			GetData();
		}

		private void GetData()
        {
			var url = RN_Constants.GetSource(RN_Constants.category.politics.ToString());
			var Utils = new Utilities(url);
			// Blocks the constructor until the request finishes, and any failure surfaces here as
			// an exception thrown out of the constructor.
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
