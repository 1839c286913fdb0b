/*
 * Exercises the panel's Save and Restore buttons against three HKCU keys and the ap.styleguard
 * file under roaming AppData, with an SGDebug folder under the panel's root directory as the
 * backup location. Each test gets a fresh shown form, with SGDebug removed before and after, so no
 * test sees another's backup. SetState writes one marker value into every key and the file, so a
 * restore shows up as the marker changing back.
 */
using System;
using System.IO;
using Microsoft.Win32;
using StyleGuardDebug;
using Xunit;

public class SettingsBackupTests : IDisposable
{
	static readonly string[] Keys = { @"Software\Jalvetia Labs\Style Guard", @"Software\Classes\Styleguard Collection", @"Software\Microsoft\Office\Word\AddIns\JalvetiaLabs.StyleGuard" };
	static readonly string SGDebug = Path.Combine(MainForm.GetRootDir(), "SGDebug");
	static readonly string PersonaFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Jalvetia Labs", "Style Guard", "ap.styleguard");
	readonly MainForm form = new MainForm();

	public SettingsBackupTests()
	{
		if (Directory.Exists(SGDebug)) {
			Directory.Delete(SGDebug, true);
		}
		form.Show();
	}

	public void Dispose()
	{
		form.Dispose();
		if (Directory.Exists(SGDebug)) {
			Directory.Delete(SGDebug, true);
		}
	}

	static void SetState(string value)
	{
		foreach (string key in Keys) {
			using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(key)) {
				regKey.SetValue("TraceLevel", value);
			}
		}
		Directory.CreateDirectory(Path.GetDirectoryName(PersonaFile));
		File.WriteAllText(PersonaFile, value);
	}

	[Fact]
	public void SaveThenRestoreBringsBackKeysAndPersonaFile()
	{
		SetState("error");
		Assert.Contains(MessageBoxes.Click(form, "SaveSGRegBtn"), m => m.StartsWith("Registry keys saved to"));
		// Save must leave one text export per key, plus the ap.styleguard file under Data.
		foreach (string name in new[] { "StyleGuardRegKey1.txt", "StyleGuardRegKey2.txt", "StyleGuardRegKey3.txt", @"Data/ap.styleguard" }) {
			Assert.True(File.Exists(Path.Combine(SGDebug, name)), name);
		}

		SetState("none");
		var messages = MessageBoxes.Click(form, "RestoreSGRegBtn");
		Assert.Contains(messages, m => m.StartsWith("Registry keys imported from"));
		Assert.Contains(messages, m => m.StartsWith("Successfully copied file"));
		Assert.Equal("error", File.ReadAllText(PersonaFile));
		foreach (string key in Keys) {
			using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(key)) {
				Assert.Equal("error", regKey.GetValue("TraceLevel"));
			}
		}
	}

	[Fact]
	public void RestoreWithoutFolderAndSaveWithoutPersonaFileSayWhatIsMissing()
	{
		// Runs first, while the constructor has left no SGDebug folder.
		Assert.Contains(MessageBoxes.Click(form, "RestoreSGRegBtn"), m => m.StartsWith("Failed to locate directory"));

		SetState("error");
		File.Delete(PersonaFile);
		var messages = MessageBoxes.Click(form, "SaveSGRegBtn");
		int saved = messages.FindIndex(m => m.StartsWith("Registry keys saved to"));
		// Requires the saved message to come before the missing-file one: saved at 0 and missing
		// at 1 gives the range 0..0, which passes. A missing message makes FindIndex return -1,
		// which fails the range.
		Assert.InRange(saved, 0, messages.FindIndex(m => m.StartsWith("Unable to locate the file")) - 1);
	}
}
