/*
 * Loads science and nature sources at construction by blocking on a request to the category URL
 * and publishing the deserialized sources through Sourcelist.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RoosterNews
{
	public class ScienceandnatureViewModel:BaseViewModel
	{
		private List<sources> _Sourcelist = new List<sources>();

		public ScienceandnatureViewModel()
		{
			GetData();
		}

		private void GetData()
		{
			// The enum name science_and_nature becomes science-and-nature here, because a C#
			// identifier cannot contain hyphens.
			var url = RN_Constants.GetSource(RN_Constants.category.science_and_nature.ToString().Replace("_","-"));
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
