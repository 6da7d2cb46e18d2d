/*
 * Models the JSON reply to a sources request, which the category view models deserialize before
 * taking its sources list.
 */
using System.Collections.Generic;

namespace RoosterNews
{
	public class ReplyData : BaseViewModel
	{
		private string _status;

		private List<sources> _sources = new List<sources>();

		public ReplyData()
		{

		}

		public string status
		{
			get { return _status; }
			set { _status = value; RaisePropertyChanged("status"); }
		}

		public List<sources> sources
		{
			get { return _sources; }
			set { _sources = value; RaisePropertyChanged("sources"); }
		}
	}
}
