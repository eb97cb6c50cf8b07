// Stand-in for the Android platform (Mono.Android), which can't be had here.
using System;
using System.Collections.Generic;

namespace Android.Content
{
	public class Context { }
}

namespace Android.App
{
	public static class Application
	{
		public static Content.Context Context;
	}
}

namespace Android.OS
{
	public static class Build
	{
		public static class VERSION
		{
			/// <summary>
			/// Settable and set to 34 here; on Android SdkInt is read-only and reports the device's
			/// API level.
			/// </summary>
			public static int SdkInt = 34;
		}
	}
}

namespace Android.Webkit
{
	public class CookieManager
	{
		public static CookieManager Instance = new ();
		readonly List<(string Host, string Pair, DateTimeOffset? Expires)> cookies = new ();

		public static void SetAcceptFileSchemeCookies (bool accept) { }
		public void SetAcceptCookie (bool accept) { }

		static string Host (string url) => url.Contains ("://") ? new Uri (url).Host : url;

		public void SetCookie (string url, string value)
		{
			var parts = value.Split ("; expires=");
			var host = Host (url);
			cookies.RemoveAll (c => c.Host == host && c.Pair.Split ('=')[0] == parts[0].Split ('=')[0]);
			cookies.Add ((host, parts[0], parts.Length > 1 ? DateTimeOffset.Parse (parts[1]) : null));
		}

		public string GetCookie (string url)
		{
			var host = Host (url);
			var found = string.Join ("; ", cookies.FindAll (c => c.Host == host).ConvertAll (c => c.Pair));
			return found == "" ? null : found;
		}

		public void RemoveExpiredCookie () => cookies.RemoveAll (c => c.Expires <= DateTimeOffset.UtcNow);
		public void RemoveSessionCookie () => cookies.RemoveAll (c => c.Expires == null);
		public void RemoveAllCookie () => cookies.Clear ();
		public void RemoveAllCookies (object callback) => cookies.Clear ();
		/// <summary>
		/// Does nothing here; on Android Flush writes cookies to persistent storage.
		/// </summary>
		public void Flush () { }
	}

	public class CookieSyncManager
	{
		public static CookieSyncManager Instance;
		public static CookieSyncManager CreateInstance (Content.Context context) => Instance ??= new ();
		public void Sync () { }
		public void StartSync () { }
		public void StopSync () { }
	}
}

namespace _Microsoft.Android.Resource.Designer
{
	public class Resource { }
}
