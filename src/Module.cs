/*
 * Exposes the Android WebView cookie store through Core.ICookiesService, which the module
 * registers as a factory that returns a new AndroidCookiesService. The constructor prepares the
 * sync manager and turns cookie acceptance on, and each method then works on the process-wide
 * CookieManager.
 */
using Android.App;
using System.Net;
using System;
using Android.Webkit;
using Android.Content;

namespace SolmeTix.Cookies.Android
{
	public class CookiesModule : Module
	{
		public override void RegisterServices (ICompositionBatch batch)
		{
			batch.Register<Core.ICookiesService> (() => {
				return new AndroidCookiesService();
			});
		}
	}

	public class AndroidCookiesService : Core.ICookiesService
	{
		CookieManager Manager => CookieManager.Instance;
		CookieSyncManager SyncManager => CookieSyncManager.Instance;
		
		public AndroidCookiesService ()
		{
			try
			{
				// SyncManager reads CookieSyncManager.Instance, which needs this call to have run
				// first; any failure here is swallowed.
				CookieSyncManager.CreateInstance(global::Android.App.Application.Context);
			}
			catch { }

			CookieManager.SetAcceptFileSchemeCookies(true);
			Manager.SetAcceptCookie(true);
		}
		
		public void SetCookie (Cookie cookie)
		{
			Manager.SetCookie (cookie.Domain, cookie.Name + "=" + cookie.Value);
		}

		public void DeleteCookie (Cookie cookie)
		{
			// Deletion overwrites the cookie with an empty value instead of removing the entry.
			Manager.SetCookie (cookie.Domain, cookie.Name + "=");
		}

		public CookieContainer GetCookiesForUrl (Uri url)
		{
			SyncManager.Sync();
			var cookieContainer = new CookieContainer (1000, 100, 4096);
			var cookiesRaw = Manager.GetCookie(url.OriginalString);
			if (cookiesRaw != null)
			{
				Log.Message("RAW-COOKIE: " + cookiesRaw.Length + " chars");
				// CookieContainer.SetCookies splits on commas, so WebView's "a=1; b=2" becomes
				// "a=1, b=2", which gives two cookies.
				cookieContainer.SetCookies (url, cookiesRaw.Replace (';', ','));
			}
			return cookieContainer;
		}

		public void RemoveExpiredCookies ()
		{
			Manager.RemoveExpiredCookie ();
		}

		public void ClearCookies ()
		{
			// From SDK 22 on, all cookies are removed and then flushed. Older versions clear them
			// between StartSync and Sync.
			if ((int)global::Android.OS.Build.VERSION.SdkInt >= 22)
			{
				Manager.RemoveAllCookies(null);
				Manager.Flush();
			}
			else
			{
				var mgr = CookieSyncManager.CreateInstance (global::Android.App.Application.Context);
				mgr.StartSync ();
				Manager.RemoveAllCookie ();
				Manager.RemoveSessionCookie ();
				mgr.StopSync ();
				mgr.Sync ();
			}
		}
	}
}
