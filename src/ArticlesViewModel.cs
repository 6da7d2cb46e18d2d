using System.Collections.Generic;

namespace RoosterNews
{
	public class ArticlesViewModel : BaseViewModel
	{
		/// <summary>
		/// The one instance that every category page fills and the Articles page binds to.
		/// </summary>
		public static ArticlesViewModel instance = new ArticlesViewModel();

		private RN_Articles _rnarticle;
		private List<articles> _ArticleList = new List<articles>();
		private string _ArticleTitle;

		public RN_Articles rnarticle
		{
			get { return _rnarticle; }
			set { _rnarticle = value; RaisePropertyChanged("rnarticle"); }
		}

		public List<articles> ArticleList
		{
			get { return _ArticleList; }
			set { _ArticleList = value; RaisePropertyChanged("ArticleList"); }
		}

		public string ArticleTitle
		{
			get { return _ArticleTitle; }
			set { _ArticleTitle = value; RaisePropertyChanged("ArticleTitle"); }
		}
	}
}
