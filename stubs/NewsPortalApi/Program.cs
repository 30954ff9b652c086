// Stand-in of the news portal's servers: runs them on the given --urls (127.0.0.1:5080 by default),
// keeping what the app changes in the --state file when one is given.
using NewsPortalApi;

var state = Array.IndexOf(args, "--state") is var i && i >= 0 ? args[i + 1] : null;
var app = Portal.Create(args, PortalStore.Load(statePath: state));
app.Start();
Console.WriteLine("News portal stand-in on " + string.Join(" ", app.Urls));
app.WaitForShutdown();
