/*
 * Tests the in-app ad screen end to end against a local InAppAdServer. Each test starts the server
 * with Serve, shows the screen through the GameTest host, then checks the built buttons, labels,
 * icons and status labels. Dispose stops the server after each test. A test that never calls Serve
 * leaves it null, so nothing listens on the port, which is how the down-server case is made.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game asks its real host; http_proxy takes each request to the server's stand-in on loopback.
public class InAppAdTests : GameTest, IDisposable {
	const int ServerPort = 47811;
	InAppAdServer server;
	/// <summary>
	/// Each test instance gets its own empty temporary icon folder. An app shows a texture only if
	/// its file is written there first, as Capitals.png is and Flags.png is not.
	/// </summary>
	string icons = Directory.CreateTempSubdirectory().FullName;
	MyInAppAdManager screen => Scene.InAppAdScreen.GetComponent<MyInAppAdManager>();

	static InAppAdTests() {
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + ServerPort);
	}

	public void Dispose() {
		server?.Dispose();
	}

	void Serve(params string[] names) {
		// Every served app is on platform 1. The extra Korean entry has no icon or link, and the
		// tests expect it never to become a button, since two names give exactly two buttons.
		server = new InAppAdServer(ServerPort, names.Select(name => new InAppAdServer.App {
			Platform = "1", Language = "English", Name = name, Description = name + "<br>quiz", Icon = name + ".png", Url = "market://details?id=" + name
		}).Append(new InAppAdServer.App {Platform = "1", Language = "Korean", Name = "Other"}).ToArray(), icons);
	}

	MyInAppAdButtonManager[] Buttons() {
		return Scene.InAppAdScreen.GetComponentsInChildren<MyInAppAdButtonManager>();
	}

	[Fact]
	public void ShowingTheScreenListsTheServedAppsAndTheirButtonsOpenThem() {
		File.WriteAllBytes(icons + "/Capitals.png", new byte[] {1, 2, 3});
		Serve("Capitals", "Flags");
		// The scroll bar is moved away from 0 first, so the later check that showing resets it to
		// 0 means something.
		Scene.InAppAdScreen.GetComponentInChildren<UIScrollBar>().value = 1;
		Show(Scene.InAppAdScreen);

		MyInAppAdButtonManager[] buttons = Buttons();
		Assert.Equal(new[] {"7000", "7001"}, buttons.Select(button => button.gameObject.name));
		// The description's <br> shows as a line break, and the first label holds the order number
		// 1.
		Assert.Equal(new[] {"1", "Capitals", "Capitals\nquiz"}, buttons[0].gameObject.GetComponentsInChildren<UILabel>().Select(label => label.text));
		Assert.Equal("2", buttons[1].appOrder);
		Assert.Equal(new byte[] {1, 2, 3}, ((Texture2D)buttons[0].gameObject.GetComponentInChildren<UITexture>().mainTexture).bytes);
		Assert.Null(buttons[1].gameObject.GetComponentInChildren<UITexture>().mainTexture);
		Assert.Equal(0, Scene.InAppAdScreen.GetComponentInChildren<UIScrollBar>().value);
		Assert.False(screen.lbl_loading.activeSelf);
		Assert.False(screen.lbl_verifyInternet.activeSelf);

		buttons[1].gameObject.SendMessage("OnClick");
		Assert.Equal(1, Logged("Application.OpenURL market://details?id=Flags"));
		screen.BackButton.SendMessage("OnClick");
		Assert.False(Scene.InAppAdScreen.activeSelf);
		// Two clicks each play the click sound: the Flags button and the back button.
		Assert.Equal(2, Logged("AudioSource.PlayOneShot click"));
	}

	[Fact]
	public void ShowingAgainOrResumingRebuildsTheListWithoutDuplicates() {
		Serve("Capitals", "Flags");
		Show(Scene.InAppAdScreen);
		UnityHost.ApplicationPause(false);
		Assert.Equal(2, Buttons().Length);
		screen.BackButton.SendMessage("OnClick");
		Show(Scene.InAppAdScreen);
		Assert.Equal(new[] {"7000", "7001"}, Buttons().Select(button => button.gameObject.name));

		// The app resumes while the list is still asked for: the list is asked for again, and built once.
		server.Answering = () => {
			server.Answering = null;
			UnityHost.ApplicationPause(false);
		};
		UnityHost.ApplicationPause(false);
		Assert.Equal(new[] {"7000", "7001"}, Buttons().Select(button => button.gameObject.name));
	}

	[Fact]
	public void WithNoConnectionNothingIsAsked() {
		Serve("Capitals");
		Application.internetReachability = NetworkReachability.NotReachable;
		Show(Scene.InAppAdScreen);
		Assert.True(screen.lbl_verifyInternet.activeSelf);
		Assert.False(screen.lbl_loading.activeSelf);
		Assert.Empty(Buttons());
	}

	[Fact]
	public void WhenTheServerIsDownTheVerifyInternetLabelShows() {
		Show(Scene.InAppAdScreen);
		Assert.True(screen.lbl_verifyInternet.activeSelf);
		Assert.False(screen.lbl_loading.activeSelf);
		Assert.Empty(Buttons());
	}
}
