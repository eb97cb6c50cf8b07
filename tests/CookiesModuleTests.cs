/*
 * Tests the cookies module against the stubbed CookieManager, with each test class instance acting
 * as the batch and reading cookies back through a Cookie header for an https host.
 */
using System;
using System.Net;
using Android.Webkit;
using SolmeTix;
using SolmeTix.Cookies.Android;
using SolmeTix.Cookies.Core;
using Xunit;

public class CookiesModuleTests : ICompositionBatch
{
	ICookiesService service;
	/// <summary>
	/// xUnit makes a new instance per test, but CookieManager.Instance is static and shared, so
	/// each test works on its own host to stay apart.
	/// </summary>
	public CookiesModuleTests () => new CookiesModule ().RegisterServices (this);

	void ICompositionBatch.Register<T> (Func<T> factory) => service = (ICookiesService)factory ();

	string Header (string host)
	{
		var url = new Uri ("https://" + host);
		return service.GetCookiesForUrl (url).GetCookieHeader (url);
	}

	[Fact]
	public void SetCookiesComeBackForTheirHostOnly ()
	{
		service.SetCookie (new Cookie ("a", "1", "/", "set.com"));
		service.SetCookie (new Cookie ("b", "2", "/", "set.com"));
		Assert.Equal ("a=1; b=2", Header ("set.com"));
		Assert.Empty (Header ("other.com"));
	}

	[Fact]
	public void DeleteLeavesTheNameWithAnEmptyValue ()
	{
		var cookie = new Cookie ("d", "1", "/", "delete.com");
		service.SetCookie (cookie);
		service.DeleteCookie (cookie);
		Assert.Equal ("d=", Header ("delete.com"));
	}

	[Fact]
	public void RemoveExpiredKeepsLiveCookies ()
	{
		CookieManager.Instance.SetCookie ("expired.com", "old=1; expires=1970-01-01");
		CookieManager.Instance.SetCookie ("expired.com", "live=1; expires=2100-01-01");
		service.RemoveExpiredCookies ();
		Assert.Equal ("live=1", Header ("expired.com"));
	}

	[Theory]
	[InlineData (34)]
	[InlineData (21)]
	public void ClearEmptiesTheStoreOnEveryApiLevel (int sdkInt)
	{
		// SdkInt is static, so the value set here stays in place for any test that runs after.
		Android.OS.Build.VERSION.SdkInt = sdkInt;
		CookieManager.Instance.SetCookie ("clear.com", "c=1; expires=2100-01-01");
		service.ClearCookies ();
		Assert.Empty (Header ("clear.com"));
	}
}
