/*
 * Defines the data shapes that Json.NET fills from an articles reply: RN_Articles holds the
 * reply's status, source and sort order plus the article list, and each articles entry holds one
 * story's fields. Properties are matched to JSON keys by name, and every setter raises a change
 * notification with its own property name.
 */
using System.Collections.Generic;

namespace RoosterNews
{
	public class RN_Articles : BaseViewModel
	{
		private string _status;
		private string _source;
		private string _sortBy;

		/// <summary>
		/// Starts as an empty list, so a reply without an articles key leaves an empty list rather
		/// than null.
		/// </summary>
		private List<articles> _articles = new List<articles>();

		public RN_Articles()
		{

		}

		public string status
		{
			get { return _status; }
			set { _status = value; RaisePropertyChanged("status"); }
		}

		public string source
		{
			get { return _source; }
			set { _source = value; RaisePropertyChanged("source"); }
		}

		public string sortBy
		{
			get { return _sortBy; }
			set { _sortBy = value; RaisePropertyChanged("sortBy"); }
		}

		public List<articles> articles
		{
			get { return _articles; }
			set { _articles = value; RaisePropertyChanged("articles"); }
		}


	}

	public class articles : BaseViewModel
	{
		private string _author;
		private string _title;
		private string _description;
		private string _url;
		private string _urlToImage;
		/// <summary>
		/// Kept as the raw string from the reply; no date parsing happens here.
		/// </summary>
		private string _publishedAt;

		public articles()
		{

		}

		public string author
		{
			get { return _author; }
			set { _author = value; RaisePropertyChanged("author"); }
		}

		public string title
		{
			get { return _title; }
			set { _title = value; RaisePropertyChanged("title"); }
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

		public string urlToImage
		{
			get { return _urlToImage; }
			set { _urlToImage = value; RaisePropertyChanged("urlToImage"); }
		}

		public string publishedAt
		{
			get { return _publishedAt; }
			set { _publishedAt = value; RaisePropertyChanged("publishedAt"); }
		}

	}
}
