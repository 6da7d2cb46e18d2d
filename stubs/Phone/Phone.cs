// Stand-in for the phone and its Xamarin.Forms platform, which can't run here: it sets up the
// services that a platform's Forms.Init gives, starts the app as LoadApplication does, draws the
// page on top of the navigation stack as text and passes on taps, the back button and alerts.
// Taps run on its main thread, where what the app awaits comes back.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace RoosterNews
{
	public static class Phone
	{
		static readonly MainThread Main = new MainThread();

		public static App Start(TextWriter screen)
		{
			Device.PlatformServices = new PhoneServices();
			DependencyService.Register<ISystemResourcesProvider, PhoneResources>();
			MessagingCenter.Subscribe<Page, AlertArguments>(screen, Page.AlertSignalName, (page, alert) =>
			{
				screen.WriteLine("Alert: " + alert.Title + " | " + alert.Message + " | [" + alert.Cancel + "]");
				alert.SetResult(false);
			});
			return new App();
		}

		public static Page Top()
		{
			return App.Instance.MainPage.Navigation.NavigationStack.Last();
		}

		static ListView List(Page page)
		{
			return (page as ContentPage)?.Content as ListView;
		}

		public static List<TextCell> Rows(Page page)
		{
			var list = List(page);
			return list == null ? new List<TextCell>() : list.TemplatedItems.Cast<TextCell>().ToList();
		}

		public static void Show(TextWriter screen)
		{
			var page = Top();
			page.IsPlatformEnabled = true;
			screen.WriteLine("== " + page.Title);
			var rows = Rows(page);
			for (int i = 0; i < rows.Count; i++)
			{
				screen.WriteLine((i + 1) + ". " + rows[i].Text + (string.IsNullOrEmpty(rows[i].Detail) ? "" : " - " + rows[i].Detail));
			}
		}

		/// <summary>
		/// Taps a row on the main thread. Unless told not to wait, it returns once what the tap
		/// started has finished.
		/// </summary>
		public static void Tap(int row, bool wait = true)
		{
			var list = List(Top());
			if (list != null && row >= 1 && row <= list.TemplatedItems.Count)
			{
				Main.Run(() => list.NotifyRowTapped(row - 1, null), wait);
			}
		}

		public static void Wait()
		{
			Main.Run(() => { }, true);
		}

		public static void Back()
		{
			if (App.Instance.DoBack())
			{
				App.Instance.MainPage.Navigation.PopAsync();
			}
		}
	}
}
