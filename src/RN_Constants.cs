/*
 * Builds request URLs for the sources and articles endpoints from one base address, which an
 * environment variable can override.
 */
namespace RoosterNews
{
	public class RN_Constants
	{
		public const string api_key = "YOUR_NEWSAPI_KEY";

		/// <summary>
		/// Read once when the type is initialized; when NEWS_URL is unset, the fixed default is
		/// used.
		/// </summary>
		static readonly string BaseURL = System.Environment.GetEnvironmentVariable("NEWS_URL") ?? "https://newsapi.org/v1/";

		public static readonly string SourceURL = BaseURL + "sources?";

		public static readonly string ArticleURL = BaseURL + "articles?";


		public static string GetSource(string cat)
		{
			return SourceURL + "category=" + cat + "&language=en";
		}

		public static string GetArticle(string source)
		{
			return ArticleURL + "Source=" + source + "&apikey=" + api_key;
		}

		public enum category : int
		{
			business, entertainment, gaming, general, music, politics, science_and_nature, sport, technology
		};
	}
}
