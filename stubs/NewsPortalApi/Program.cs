// Stand-in of the news portal's servers: runs them on the given --urls (127.0.0.1:5080 by default).
using NewsPortalApi;

var app = Portal.Create(args);
app.Start();
Console.WriteLine("News portal stand-in on " + string.Join(" ", app.Urls));
app.WaitForShutdown();
