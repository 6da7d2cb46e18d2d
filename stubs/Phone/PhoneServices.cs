// The stand-in phone's platform services for Xamarin.Forms, each in its plainest working form:
// one thread, no native views, files under the user's local application data.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace RoosterNews
{
	/// <summary>
	/// Runs the action at once on the calling thread, where a real platform queues it to run later
	/// on its UI thread.
	/// </summary>
	class PhoneServices : IPlatformServices
	{
		public bool IsInvokeRequired => false;

		public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

		public string RuntimePlatform => "Phone";

		public void BeginInvokeOnMainThread(Action action) => action();

		public Ticker CreateTicker() => new PhoneTicker();

		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

		public string GetHash(string input) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(input)));

		public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
		{
			NamedSize.Micro => 10, NamedSize.Small or NamedSize.Caption => 12, NamedSize.Medium => 16,
			NamedSize.Large or NamedSize.Title => 20, NamedSize.Header => 24, _ => 14
		};

		public Color GetNamedColor(string name) => Color.Default;

		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri, cancellationToken);

		public IIsolatedStorageFile GetUserStoreForApplication() => new PhoneStorage();

		/// <summary>
		/// Writes the link to the console instead of opening it as the platforms do.
		/// </summary>
		public void OpenUriAction(Uri uri) => Console.WriteLine("Open: " + uri);

		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			timer = new Timer(_ => { if (!callback()) timer.Dispose(); }, null, interval, interval);
		}

		public void QuitApplication() => Environment.Exit(0);

		/// <summary>
		/// Every view measures as zero here, where a real platform measures its native control.
		/// </summary>
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
	}

	class PhoneTicker : Ticker
	{
		Timer _timer;

		protected override void EnableTimer() => _timer = new Timer(_ => SendSignals(), null, 0, 16);

		protected override void DisableTimer() => _timer?.Dispose();
	}

	class PhoneStorage : IIsolatedStorageFile
	{
		static readonly string Root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "RoosterNews");

		public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Path.Combine(Root, path)));

		public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Path.Combine(Root, path)));

		public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Path.Combine(Root, path)));

		public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTime(Path.Combine(Root, path))));

		public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);

		public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
		{
			Directory.CreateDirectory(Root);
			return Task.FromResult<Stream>(new FileStream(Path.Combine(Root, path), mode, access, share));
		}
	}

	class PhoneResources : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources() => new ResourceDictionary();
	}

	/// <summary>
	/// The phone's main thread: work posted back to it, as after an await, runs in order, and
	/// Run waits until the app's async handlers have finished.
	/// </summary>
	class MainThread : SynchronizationContext
	{
		readonly BlockingCollection<Action> _work = new BlockingCollection<Action>();
		int _handlers;

		public override void Post(SendOrPostCallback d, object state) => _work.Add(() => d(state));

		public override void OperationStarted() => Interlocked.Increment(ref _handlers);

		public override void OperationCompleted()
		{
			Interlocked.Decrement(ref _handlers);
			_work.Add(() => { });
		}

		public void Run(Action action, bool wait)
		{
			var previous = Current;
			SetSynchronizationContext(this);
			action();
			while (wait && (Volatile.Read(ref _handlers) > 0 || _work.Count > 0))
			{
				_work.Take()();
			}
			SetSynchronizationContext(previous);
		}
	}
}
