// Stand-in for the game's "more apps" server (in_app_ad.php and its /icons/ folder), which can't be had here.
// It answers from the apps and the icon folder that it is given, on 127.0.0.1 only. The game's requests keep
// their real URLs and reach it as their proxy: run the game with http_proxy=http://127.0.0.1:<port>.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

public class InAppAdServer : IDisposable {
	public class App {
		public string Platform, Language, Name, Description, Icon, Url;
	}

	WebApplication server;
	// Called before the list is answered: whoever plays the host may pause or resume the app meanwhile.
	public Action Answering;

	public InAppAdServer(int port, App[] apps, string iconFolder) {
		WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
		builder.Logging.ClearProviders();
		server = builder.Build();
		server.Urls.Add("http://127.0.0.1:" + port);
		// The answer: name|description|icon|url of each app of the posted platform and language, one after another.
		server.MapPost("/in_app_ad.php", (HttpRequest request) => {
			Answering?.Invoke();
			return string.Join("|", apps
				.Where(app => app.Platform == request.Form["platform"] && app.Language == request.Form["language"])
				.Select(app => string.Join("|", app.Name, app.Description, app.Icon, app.Url)));
		});
		server.MapGet("/icons/{name}", (string name) => {
			string path = Path.Combine(iconFolder, Path.GetFileName(name));
			return File.Exists(path) ? Results.File(File.ReadAllBytes(path)) : Results.NotFound();
		});
		server.StartAsync().Wait();
	}

	public void Dispose() {
		server.StopAsync().Wait();
	}
}
