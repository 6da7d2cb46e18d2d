// Replacement of the news web service that the app reads, which can't be reached from here. It
// serves on a loopback prefix the two calls that the app makes, sources and articles, answered
// from the sources and articles in news.json beside it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

if (args.Length == 0)
{
	args = new[] { "http://127.0.0.1:5080/v1/" };
}
NewsService.Start(args[0], Path.Combine(AppContext.BaseDirectory, "news.json"));
Console.WriteLine("News service on " + args[0]);
Thread.Sleep(Timeout.Infinite);

public static class NewsService
{
	public static HttpListener Start(string prefix, string dataFile)
	{
		var data = JsonNode.Parse(File.ReadAllText(dataFile));
		var listener = new HttpListener();
		listener.Prefixes.Add(prefix);
		listener.Start();
		Task.Run(async () =>
		{
			while (listener.IsListening)
			{
				Answer(await listener.GetContextAsync(), data);
			}
		});
		return listener;
	}

	// Query names match without regard to case: HttpListener's QueryString compares them so.
	static void Answer(HttpListenerContext context, JsonNode data)
	{
		var query = context.Request.QueryString;
		var path = context.Request.Url.AbsolutePath;
		var status = 200;
		JsonObject reply;
		if (path.EndsWith("/sources"))
		{
			var sources = data["sources"].AsArray().Where(source =>
				Matches(source, "category", query["category"]) && Matches(source, "language", query["language"]));
			reply = new JsonObject { ["status"] = "ok", ["sources"] = new JsonArray(sources.Select(source => source.DeepClone()).ToArray()) };
		}
		else if (path.EndsWith("/articles") && data["articles"][query["source"] ?? ""] is JsonArray articles)
		{
			reply = new JsonObject { ["status"] = "ok", ["source"] = query["source"], ["sortBy"] = "top", ["articles"] = articles.DeepClone() };
		}
		else
		{
			status = 404;
			reply = new JsonObject { ["status"] = "error", ["code"] = "notFound", ["message"] = "No such source or call: " + context.Request.Url.PathAndQuery };
		}
		var body = Encoding.UTF8.GetBytes(reply.ToJsonString());
		context.Response.StatusCode = status;
		context.Response.ContentType = "application/json; charset=utf-8";
		context.Response.OutputStream.Write(body);
		context.Response.Close();
	}

	// A filter that the query leaves out matches every source.
	static bool Matches(JsonNode source, string field, string wanted)
	{
		return wanted == null || (string)source[field] == wanted;
	}
}
