using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xamarin.Forms;
using Xunit;

namespace RoosterNews.Tests
{
	/// <summary>
	/// Starts the replacement news service on a free loopback port and points NEWS_URL at it before
	/// RN_Constants is first read.
	/// </summary>
	public class NewsServiceFixture : IDisposable
	{
		readonly HttpListener _service;

		public NewsServiceFixture()
		{
			// Port 0 makes the system pick a free port. The probe is stopped before the service
			// starts so that the service can take that port.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/v1/";
			probe.Stop();
			_service = NewsService.Start(prefix, Path.Combine(AppContext.BaseDirectory, "news.json"));
			Environment.SetEnvironmentVariable("NEWS_URL", prefix);
		}

		public void Dispose()
		{
			_service.Stop();
		}
	}

	public class AppTests : IClassFixture<NewsServiceFixture>
	{
		readonly StringWriter _screen = new StringWriter();

		public AppTests(NewsServiceFixture service)
		{
			Phone.Start(_screen);
			// Show marks the top page platform-enabled, as the phone does for each page it draws,
			// before any row is tapped.
			Phone.Show(_screen);
		}

		static string[] Texts(Page page)
		{
			return Phone.Rows(page).Select(row => row.Text).ToArray();
		}

		[Fact]
		public void Menu_lists_the_nine_categories_in_order()
		{
			Assert.Equal(new[] { "General", "Business", "Politics", "Sports", "Entertainment", "Music", "Gaming", "Science and Nature", "Technology" }, Texts(Phone.Top()));
		}

		[Theory]
		[InlineData(1, typeof(General), "Morning Courier", "National Herald")]
		[InlineData(2, typeof(Business), "The Market Desk", "Ledger Weekly")]
		[InlineData(3, typeof(Politics), "Capitol Report", "The Chamber")]
		[InlineData(4, typeof(Sports), "The Final Whistle", "Courtside")]
		[InlineData(5, typeof(Entertainment), "Screen and Stage", "The Marquee")]
		[InlineData(6, typeof(Music), "The Bandstand", "Chord and Verse")]
		[InlineData(7, typeof(Gaming), "Pixel Post", "Level Up News")]
		[InlineData(8, typeof(scienceandnature), "Field Notes", "Lab and Land")]
		[InlineData(9, typeof(Technology), "Circuit Daily", "The Byte")]
		public void Menu_row_opens_its_category_with_its_english_sources(int row, Type page, string first, string second)
		{
			// Row 1 opens General, which shows only the English sources in news.json: "Morning
			// Courier" and then "National Herald".
			Phone.Tap(row);
			Assert.IsType(page, Phone.Top());
			Assert.Equal(new[] { first, second }, Texts(Phone.Top()));
		}

		[Theory]
		[InlineData(1, "General - Morning Courier", "City opens new library")]
		[InlineData(2, "Business - The Market Desk", "Shares close higher")]
		[InlineData(3, "Politics - Capitol Report", "Senate passes budget")]
		[InlineData(4, "Sports - The Final Whistle", "Late goal wins the cup")]
		[InlineData(5, "Entertainment - Screen and Stage", "Festival names its winners")]
		[InlineData(6, "Music - The Bandstand", "Band announces world tour")]
		[InlineData(7, "Gaming - Pixel Post", "Puzzle game tops the charts")]
		[InlineData(8, "Science and Nature - Field Notes", "Rare bird seen in park")]
		[InlineData(9, "Technology - Circuit Daily", "New phone goes on sale")]
		public void Source_row_opens_its_articles_under_the_category_and_source(int row, string title, string firstArticle)
		{
			Phone.Tap(row);
			// Shows the category page before its first source is tapped, as the phone would.
			Phone.Show(_screen);
			Phone.Tap(1);
			var articles = Phone.Top();
			Assert.IsType<Articles>(articles);
			// The title joins category and source, so the General row followed by its first source
			// gives "General - Morning Courier".
			Assert.Equal(title, articles.Title);
			Assert.Equal(firstArticle, Texts(articles)[0]);
			Assert.Equal(2, Texts(articles).Length);
		}

		[Fact]
		public void Source_tap_keeps_the_page_working_until_its_articles_arrive()
		{
			Phone.Tap(1);
			// Without waiting, the article fetch is still pending, so General stays on top until
			// Wait runs the main thread's queued work to its end.
			Phone.Tap(1, false);
			Assert.IsType<General>(Phone.Top());
			Phone.Wait();
			Assert.IsType<Articles>(Phone.Top());
		}

		[Fact]
		public void Source_that_the_service_does_not_hold_shows_the_error_alert_and_no_articles()
		{
			Phone.Tap(1);
			Phone.Tap(1);
			Phone.Back();
			Phone.Show(_screen);
			((GeneralViewModel)Phone.Top().BindingContext).Sourcelist[1].id = "no-such-source";
			Phone.Tap(2);
			// The alert's title is null, which concatenates as empty text, hence the two spaces
			// after "Alert:".
			Assert.Contains("Alert:  | Error Fetching Data | [Ok]", _screen.ToString());
			Assert.IsType<General>(Phone.Top());
		}

		[Fact]
		public void Back_leaves_a_category_but_not_the_menu()
		{
			// DoBack is false on the menu, so Back pops nothing and the menu stays on top.
			Assert.False(App.Instance.DoBack());
			Phone.Back();
			Assert.IsType<RoosterMaster>(Phone.Top());
			Phone.Tap(2);
			Assert.True(App.Instance.DoBack());
			Phone.Back();
			Assert.IsType<RoosterMaster>(Phone.Top());
		}

		[Fact]
		public void Categories_page_shows_the_general_tab_with_its_sources()
		{
			// The categories page has exactly one child, the General tab, which loads its sources
			// when it is built.
			var tab = Assert.Single(new CategoriesPage().Children);
			Assert.IsType<General>(tab);
			Assert.Equal(new[] { "Morning Courier", "National Herald" }, Texts(tab));
		}
	}
}
