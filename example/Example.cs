/*
 * Registers the cookies module into a batch that keeps its service, stores each name=value
 * argument as a cookie for the first argument's host, and prints that URL's cookie header.
 */
#:project ../src/SolmeTix.Cookies.Android.csproj
// Plays the app that loads CookiesModule.
using SolmeTix;
using SolmeTix.Cookies.Android;
using SolmeTix.Cookies.Core;

var batch = new Batch ();
new CookiesModule ().RegisterServices (batch);
var url = new Uri (args[0]);
// A split limit of 2 keeps later '=' in the value, so k=a=b gives name k, value a=b.
foreach (var nameValue in args[1..].Select (a => a.Split ('=', 2)))
	batch.Cookies.SetCookie (new System.Net.Cookie (nameValue[0], nameValue[1], "/", url.Host));
Console.WriteLine (batch.Cookies.GetCookiesForUrl (url).GetCookieHeader (url));

class Batch : ICompositionBatch
{
	public ICookiesService Cookies = null!;

	public void Register<T> (Func<T> factory) => Cookies = (ICookiesService)factory ()!;
}
