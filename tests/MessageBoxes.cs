using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// Runs a button's click and closes each of Mono's message boxes that it shows, returning their texts.
public static class MessageBoxes
{
	public static List<string> Click(Form form, string buttonName)
	{
		List<string> texts = new List<string>();
		Timer timer = new Timer { Interval = 100 };
		timer.Tick += delegate {
			foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) {
				texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
				box.Close();
			}
		};
		timer.Start();
		((Button)form.Controls[buttonName]).PerformClick();
		timer.Dispose();
		return texts;
	}
}
