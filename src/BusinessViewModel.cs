/*
 * Loads the business-category news sources once, when the view model is built, and exposes them
 * through Sourcelist for binding.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RoosterNews
{
	public class BusinessViewModel : BaseViewModel
	{

		private List<sources> _Sourcelist = new List<sources>();

		public BusinessViewModel()
		{		
			GetData();


		}

		private void GetData()
		{
			Utilities Utils = new Utilities(RN_Constants.GetSource(RN_Constants.category.business.ToString()));
			// Blocks until the request completes; a failed request gives null, so ToString throws
			// out of the constructor.
			var response = Task.Run(Utils.sendRequest).Result;
			var JSONData = JsonConvert.DeserializeObject<ReplyData>(response.ToString());
			Sourcelist = JSONData.sources;
		}

		public List<sources> Sourcelist
		{
			get { return _Sourcelist; }
			set { _Sourcelist = value; RaisePropertyChanged("Sourcelist"); }
		}
	}
}
