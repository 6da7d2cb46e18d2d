using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;

namespace RoosterNews
{
	public class Utilities
	{
		private string _url;

		public Utilities(string URL)
		{
			_url = URL;
        }

		public string url
		{
			get { return _url; }
			set { _url = value; }
		}

		/// <summary>
		/// Returns the body text on a success status and null otherwise; network failures surface
		/// as exceptions from the returned task.
		/// </summary>
		public async Task<string> sendRequest()
		{
			// A new client is created on every request and disposed with its response.
			using HttpClient client = new HttpClient();
			using HttpResponseMessage response = await client.GetAsync(new System.Uri(_url));

			string result = null;
			if (response.IsSuccessStatusCode)
			{
				result = await response.Content.ReadAsStringAsync();
			}

			return result;
		}
	}
}
