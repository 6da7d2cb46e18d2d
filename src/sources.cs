/*
 * Defines the JSON shape of one news source and its logo links, filled by Json.NET from the
 * sources reply and bound to views through change notifications.
 */
using System.Collections.Generic;

namespace RoosterNews
{
	public class urlsToLogos : BaseViewModel
	{
		/// <summary>
		/// Each of these three fields holds a logo address string exactly as it appears in the
		/// reply.
		/// </summary>
		private string _small;
		private string _medium;
		private string _large;

		public urlsToLogos()
		{

		}

		public string small
		{
			get { return _small; }
			set { _small = value; RaisePropertyChanged("small"); }
		}

		public string medium
		{
			get { return _medium; }
			set { _medium = value; RaisePropertyChanged("medium"); }
		}

		public string large
		{
			get { return _large; }
			set { _large = value; RaisePropertyChanged("large"); }
		}
	}

	/// <summary>
	/// One entry of ReplyData.sources; its id is what the article request passes as the Source
	/// parameter.
	/// </summary>
	public class sources : BaseViewModel
	{
		private string _id;
		private string _name;
		private string _description;
		private string _url;
		private string _category;
		private string _language;
		private string _country;
		/// <summary>
		/// Both members start non-null, so a source missing these keys still yields an empty list
		/// and an empty logo object.
		/// </summary>
		private List<string> _sortBysAvailable = new List<string>();
		private urlsToLogos _urlsToLogos = new urlsToLogos();

		public sources()
		{

		}

		public string id
		{
			get { return _id; }
			set { _id = value; RaisePropertyChanged("id"); }
		}

		public string name
		{
			get { return _name; }
			set { _name = value; RaisePropertyChanged("name"); }
		}

		public string description
		{
			get { return _description; }
			set { _description = value; RaisePropertyChanged("description"); }
		}

		public string url
		{
			get { return _url; }
			set { _url = value; RaisePropertyChanged("url"); }
		}

		public string category
		{
			get { return _category; }
			set { _category = value; RaisePropertyChanged("category"); }
		}

		public string language
		{
			get { return _language; }
			set { _language = value; RaisePropertyChanged("language"); }
		}

		public string country
		{
			get { return _country; }
			set { _country = value; RaisePropertyChanged("country"); }
		}

		public List<string> sortBysAvailable
		{
			get { return _sortBysAvailable; }
			// Unlike the other setters, this one raises the notification with an empty name
			// instead of its own property name.
			set { _sortBysAvailable = value; RaisePropertyChanged(string.Empty); }
		}

		public urlsToLogos urlsToLogos
		{
			get { return _urlsToLogos; }
			set { _urlsToLogos = value; RaisePropertyChanged("urlsToLogos"); }
		}
	}
}
