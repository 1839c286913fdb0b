/*
 * Checks the panel's startup controls and that the debug checkbox stores TraceLevel under the
 * Style Guard registry key, which a new panel reads back; parallel test runs are turned off
 * because the test classes share that key.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using StyleGuardDebug;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainFormTests
{
	[Fact]
	public void PanelStartsWithPictureCheckboxAndButtons()
	{
		using (MainForm form = new MainForm()) {
			form.Show();
			Assert.NotNull(((PictureBox)form.Controls["pictureBox1"]).Image);
			Assert.True(form.Controls["saveDebugCheckBox"].Visible);
			Assert.True(form.Controls["SaveSGRegBtn"].Visible);
			Assert.True(form.Controls["RestoreSGRegBtn"].Visible);
		}
	}

	[Fact]
	public void CheckboxStoresTraceLevelAndNewPanelShowsIt()
	{
		foreach (bool tick in new[] { true, false }) {
			using (MainForm form = new MainForm()) {
				CheckBox box = (CheckBox)form.Controls["saveDebugCheckBox"];
				// Assigning the opposite value first makes the next assignment a real change,
				// whatever the box started as.
				box.Checked = !tick;
				box.Checked = tick;
			}
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Jalvetia Labs\Style Guard")) {
				Assert.Equal(tick ? "error" : "none", key.GetValue("TraceLevel"));
			}
			using (MainForm form = new MainForm()) {
				Assert.Equal(tick, ((CheckBox)form.Controls["saveDebugCheckBox"]).Checked);
			}
		}
	}
}
