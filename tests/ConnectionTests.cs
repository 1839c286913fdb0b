/*
 * Checks the panel's Test Connection button against the local activation server program: the
 * config is pointed at a local port, the server runs under mono, and the panel's Main runs in its
 * own AppDomain while an idle handler clicks the button and stores the single message-box text.
 * All three methods must succeed while the server runs and all must fail once it is killed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

public class ConnectionTests
{
	static readonly string Panel = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StyleGuardDebug.exe");

	// Runs the panel's own Main in an application domain of its own, whose entry assembly and
	// config file are the panel's, and clicks Test Connection once the panel is idle.
	static string ClickTestConnection()
	{
		AppDomain domain = AppDomain.CreateDomain("panel", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = Panel + ".config" });
		// Hooks the click inside the new domain first, because ExecuteAssembly blocks until the
		// panel's form closes.
		domain.DoCallBack(ClickWhenIdle);
		domain.ExecuteAssembly(Panel);
		string report = (string)domain.GetData("report");
		AppDomain.Unload(domain);
		return report;
	}

	static void ClickWhenIdle()
	{
		EventHandler click = null;
		click = delegate {
			Application.Idle -= click;
			Form form = Application.OpenForms[0];
			AppDomain.CurrentDomain.SetData("report", Assert.Single(MessageBoxes.Click(form, "CheckWebServiceBtn")));
			form.Close();
		};
		Application.Idle += click;
	}

	[Fact]
	public void TestConnectionReportsEachMethodAgainstTheActivationServer()
	{
		File.WriteAllText(Panel + ".config", File.ReadAllText(Panel + ".config").Replace("https://activation-server.example/", "http://127.0.0.1:48731/"));
		string server = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/ActivationServer/bin/Debug/net48/ActivationServer.exe");
		Process stub = Process.Start(new ProcessStartInfo("mono", "\"" + server + "\" 48731") { UseShellExecute = false, RedirectStandardOutput = true });
		string report;
		try {
			// Waits for the server's listening line so the click never comes before the listener
			// starts.
			stub.StandardOutput.ReadLine();
			report = ClickTestConnection();
		}
		finally {
			stub.Kill();
		}
		Assert.Equal(3, Regex.Matches(report, @"Method [123]: \S+ was contacted successfully").Count);
		Assert.Equal(3, Regex.Matches(ClickTestConnection(), @"Method [123]: Failed to contact").Count);
	}
}
