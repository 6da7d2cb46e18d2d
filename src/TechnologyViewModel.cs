/*
 * Loads technology sources at construction by requesting the category URL synchronously and
 * deserializing the reply into Sourcelist.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RoosterNews
{
	public class TechnologyViewModel:BaseViewModel
	{
		private List<sources> _Sourcelist = new List<sources>();

		public TechnologyViewModel()
		{
			GetData();
		}

		private void GetData()
		{
			var url = RN_Constants.GetSource(RN_Constants.category.technology.ToString());
			var Utils = new Utilities(url);
			var response = Task.Run(() => Utils.sendRequest()).Result;

			//Ready to use
			string responseJsonString = response.ToString();
			var JSONData = JsonConvert.DeserializeObject<ReplyData>(responseJsonString);
			// Assigns through the property rather than the field, so that the change notification
			// named Sourcelist is raised.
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
