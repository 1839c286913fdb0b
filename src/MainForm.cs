/*
 * Backs up and restores one application's per-user registry keys and one data file, toggles a
 * trace-level value, and tests whether a provisioning web service can be reached, all from the
 * form's click and check handlers. The two registry helpers read and write a single value under a
 * fixed current-user key and create that key first if it is absent. Backup and restore run
 * regedit.exe through ImportExportKey and share an SGDebug folder at the root of the temp path's
 * drive, so a restore only finds what an earlier backup wrote there. Within this form the detected
 * Windows version only decides whether to warn about elevation prompts and how strict the restore
 * is.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using StyleGuardDebug.ProvisioningService;
using System.Net;
using Microsoft.Win32;

namespace StyleGuardDebug
{
	public partial class MainForm : Form
	{
		
		/// <summary>
		/// Opens the key writable, creating it on first use so the read never sees a null key;
		/// returns null when the named value is missing, and the string cast throws if the value is
		/// stored as a non-string type.
		/// </summary>
		public static string GetRegistryValue(string name) {
			RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Jalvetia Labs\Style Guard",true);

			if (key == null) {
				// CreateSubKey's handle is closed at once and the key reopened, so only one handle
				// is left open for the using block to dispose.
				Registry.CurrentUser.CreateSubKey(@"Software\Jalvetia Labs\Style Guard").Close();
				key = Registry.CurrentUser.OpenSubKey(@"Software\Jalvetia Labs\Style Guard",true);
			}

			using (key) {
				return (string)key.GetValue(name);
			}
		}
		
		/// <summary>
		/// Uses the same create-then-reopen path as GetRegistryValue; SetValue with a string stores
		/// it as a string value, which GetRegistryValue can read back.
		/// </summary>
		public static void SetRegistryValue(string name,string value) {
			RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Jalvetia Labs\Style Guard",true);
			
			if (key == null) {
				Registry.CurrentUser.CreateSubKey(@"Software\Jalvetia Labs\Style Guard").Close();
				key = Registry.CurrentUser.OpenSubKey(@"Software\Jalvetia Labs\Style Guard",true);
			}
			
			key.SetValue(name,value);
			key.Close();
		}
		
		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Any value other than exactly "error", including null on a fresh key or "none",
			// leaves the box unchecked.
			string trace_level = GetRegistryValue("TraceLevel");
			
			if (trace_level == "error") {
				// InitializeComponent has already wired CheckedChanged, so this change fires the
				// handler, which writes "error" back to the same value.
				saveDebugCheckBox.Checked = true;
			}
		}
		
		private void saveDebugCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// The registry value only ever takes one of these two strings; the constructor treats
			// anything but "error" as off.
			if (saveDebugCheckBox.Checked == true) {
				SetRegistryValue("TraceLevel","error");
			}
			else {
				SetRegistryValue("TraceLevel","none");
			}
		}

		/// <summary>
		/// UnKnown comes first, so it is also the value of a default-initialised variable.
		/// </summary>
		public enum WindowsVersion
		{
			UnKnown,
			Win95,
			Win98,
			WinMe,
			WinNT3or4,
			Win2000,
			WinXP,
			WinServer2003,
			WinVista,
			Win7,
			MacOSX,
			Unix,
			Xbox,
		}
		
		#region What is the Windows version
		/// <summary>
		/// Maps the platform and version numbers to one enum member; any pair not listed falls
		/// through to UnKnown. For example, Win32NT 6.2 or 10.0 hits the inner default, breaks out,
		/// and returns UnKnown.
		/// </summary>
		public static WindowsVersion GetCurrentWindowsVersion()
		{
			// Get OperatingSystem information from the system namespace.
			OperatingSystem os = Environment.OSVersion;
			
			// Determine the platform.
			if (os.Platform == PlatformID.Win32Windows) {
				// Platform is Windows 95, Windows 98, 
				// Windows 98 Second Edition, or Windows Me.
				switch (os.Version.Minor) {
					case 0:
						return WindowsVersion.Win95;
					case 10:
						return WindowsVersion.Win98;
					case 90:
						return WindowsVersion.WinMe;
					default:
						break;
				}
			}
			else if (os.Platform == PlatformID.Win32NT) {
				// Platform is Windows NT 3.51, Windows NT 4.0, Windows 2000, 
				// Windows XP, Windows Vista, or Windows 7.
				switch (os.Version.Major) {
					case 3:
					case 4:
						return WindowsVersion.WinNT3or4;
					case 5:
						switch (os.Version.Minor) {
							case 0:
								return WindowsVersion.Win2000;
							case 1:
								return WindowsVersion.WinXP;
							case 2:
								return WindowsVersion.WinServer2003;
							default:
								break;
						}
						break;
					case 6:
						switch (os.Version.Minor) {
							case 0:
								return WindowsVersion.WinVista;
							case 1:
								return WindowsVersion.Win7;
							default:
								break;
						}
						break;
					default:
						break;
				}
			}
			else if (os.Platform == PlatformID.Unix) {
				return WindowsVersion.Unix;
			}
			else if (os.Platform == PlatformID.MacOSX) {
				return WindowsVersion.MacOSX;
			}
			else if (os.Platform == PlatformID.Xbox) {
				return WindowsVersion.Xbox;
			}
			
			// Return UnKnown version if none of the versions can be matched.
			return WindowsVersion.UnKnown;
		}
		#endregion
	
		#region call regedit.exe
		/// <summary>
		/// Quotes both arguments so paths and key names with spaces reach regedit intact. An export
		/// of key "HKEY_CURRENT_USER\Software\X" to "C:\SGDebug\a.txt" runs regedit.exe with /e
		/// "C:\SGDebug\a.txt" "HKEY_CURRENT_USER\Software\X"; an import passes only the quoted
		/// file, so regKey may be null.
		/// </summary>
		public bool ImportExportKey(string regKey, string filePath, bool import)
		{
			bool ok = true;
			string file = "\"" + filePath + "\"";
			string reg = "\"" + regKey + "\"";
			Process proc=null;
		    
			try{
				if(import){
					proc = System.Diagnostics.Process.Start("regedit.exe", file);
				}else{
					proc = System.Diagnostics.Process.Start("regedit.exe", @"/e " + file + " " + reg);
				}
				
				// Blocks the UI thread until regedit exits, so the three exports or imports run
				// one after another.
				if(proc!=null)proc.WaitForExit();
				// Only an import's exit code counts: the restore allows for an export that left a key's file out.
				if(proc!=null && import)ok = proc.ExitCode == 0;
			} catch {
				// Reached when Process.Start throws, for example when the user declines an
				// elevation prompt, so the caller sees false instead of an exception.
				ok = false;
			}
			finally
			{
				if(proc!=null)proc.Dispose();
			}
			return ok;
		}
    	#endregion
		
		#region get file system root
		/// <summary>
		/// With a temp path of "C:\Temp\", this returns "C:\".
		/// </summary>
		public static string GetRootDir()
        {
			return Path.GetPathRoot(Path.GetTempPath());
        }
		#endregion
		
		#region Backup registry
		void SaveSGRegBtn_Click(object sender, EventArgs e)
		{
			WindowsVersion version = GetCurrentWindowsVersion();
			// Only XP is assumed to run regedit without prompts; every other value, including
			// UnKnown, gets the warning.
			if (version != WindowsVersion.WinXP) {
				MessageBox.Show("You may be asked to allow the program \"Registry Editor\" to access your registry three times. Please click \"Yes\" when you are being prompted.");
			}

			string rootDir = GetRootDir();
			string targetDir = Path.Combine(rootDir,"SGDebug");
			// CreateDirectory does nothing if the folder already exists; the Exists check after it
			// is what decides whether to go on.
			Directory.CreateDirectory(targetDir);
			if (Directory.Exists(targetDir) == false) {
				MessageBox.Show(string.Format("Failed to create directory \"{0}\"\n\nPlease contact StyleGuard Support for further assistant.",targetDir));
				return;
			}
			
			string regFilename1 = Path.Combine(targetDir,"StyleGuardRegKey1.txt");
			string regFilename2 = Path.Combine(targetDir,"StyleGuardRegKey2.txt");
			string regFilename3 = Path.Combine(targetDir,"StyleGuardRegKey3.txt");
			// The && chain short-circuits, so a failed export skips the later ones. The message
			// lists all three file names either way.
			if (ImportExportKey(@"HKEY_CURRENT_USER\Software\Classes\Styleguard Collection",regFilename1,false) == true &&
			    ImportExportKey(@"HKEY_CURRENT_USER\Software\Jalvetia Labs",regFilename2,false) == true &&
			    ImportExportKey(@"HKEY_CURRENT_USER\Software\Microsoft\Office\Word\AddIns\JalvetiaLabs.StyleGuard",regFilename3,false) == true) {
				MessageBox.Show(string.Format("Registry keys saved to:\n\n   {0}\n   {1}\n   {2}",regFilename1,regFilename2, regFilename3));
			}
			else {
				MessageBox.Show(string.Format("Failed to save registry keys to:\n\n   {0}\n   {1}\n   {2}",regFilename1,regFilename2, regFilename3));
			}

			// The data-file copy runs whether or not the registry export succeeded.
			string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string sgPersonaFile = Path.Combine(appDataDir,"Jalvetia Labs\\\\Style Guard\\\\ap.styleguard");
			string personaDir = Path.Combine(targetDir,"Data");
			Directory.CreateDirectory(personaDir);
			if (Directory.Exists(personaDir) == false) {
				MessageBox.Show(string.Format("Failed to create directory \"{0}\"\n\nPlease contact StyleGuard Support for further assistant.",personaDir));
				return;
			}

			if (File.Exists(sgPersonaFile)) {
				string newTargetFile = Path.Combine(personaDir, "ap.styleguard");
				bool copied = true;
				try {
					// Overwrites any copy left by an earlier backup; success needs both no
					// exception and the target file existing afterwards.
					File.Copy(sgPersonaFile, newTargetFile,true);
				}
				catch {
					copied = false;
				}
				if (copied == false || File.Exists(newTargetFile) == false) {
					MessageBox.Show(string.Format("Failed to copy file from \"{0}\" to \"{1}\"\n\nPlease contact StyleGuard Support for further assistant.",sgPersonaFile,newTargetFile));
					return;
				}
				else {
					MessageBox.Show(string.Format("Successfully copied file from \"{0}\" to \"{1}\".",sgPersonaFile,newTargetFile));
				}
			}
			else {
				MessageBox.Show(string.Format("Unable to locate the file \"{0}\"\n\nPlease contact StyleGuard Support for further assistant.",sgPersonaFile));
			}
		}
		#endregion
		
		#region restore registry
		void RestoreSGRegBtn_Click(object sender, EventArgs e)
		{
			string appDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string sgDirName = Path.Combine(appDataDir,"Jalvetia Labs");
			string sgGuardDirName = Path.Combine(sgDirName,"Style Guard");
			string sgPersonaFile = Path.Combine(sgGuardDirName,"ap.styleguard");
			
			WindowsVersion version = GetCurrentWindowsVersion();
			if (version != WindowsVersion.WinXP) {
				MessageBox.Show("You may be asked to allow the program \"Registry Editor\" to access your registry three times. Please click \"Yes\" when you are being prompted.");
			}

			string rootDir = GetRootDir();
			string sourceDir = Path.Combine(rootDir,"SGDebug");
			
			if (Directory.Exists(sourceDir) == false) {
				MessageBox.Show(string.Format("Failed to locate directory \"{0}\"\n\nPlease contact StyleGuard Support for further assistant.",sourceDir));
				return;
			}
			
			string regFilename1 = Path.Combine(sourceDir,"StyleGuardRegKey1.txt");
			string regFilename2 = Path.Combine(sourceDir,"StyleGuardRegKey2.txt");
			string regFilename3 = Path.Combine(sourceDir,"StyleGuardRegKey3.txt");
			// On XP the first file must exist and import successfully. On other versions the right
			// side is true, so the first file is imported if present but its result never blocks
			// the rest.
			if ((File.Exists(regFilename1) == true && ImportExportKey(null,regFilename1,true) == true) || version != WindowsVersion.WinXP) {
				// Short-circuits, so the third file is not imported if the second one fails.
				if (ImportExportKey(null,regFilename2,true) == true &&
				    ImportExportKey(null,regFilename3,true) == true) {
					// The success message lists the first file only when it exists, because on
					// non-XP systems the import may have gone ahead without it.
					if (File.Exists(regFilename1) == true) {
						MessageBox.Show(string.Format("Registry keys imported from:\n\n   {0}\n   {1}\n   {2}",regFilename1,regFilename2, regFilename3));
					}
					else {
						MessageBox.Show(string.Format("Registry keys imported from:\n\n   {0}\n   {1}", regFilename2, regFilename3));
					}
				}
				else {
					MessageBox.Show(string.Format("Failed to import registry keys from:\n\n   {0}\n   {1}\n   {2}",regFilename1,regFilename2, regFilename3));
				}
			}
			else {
				MessageBox.Show(string.Format("Failed to import registry keys from:\n\n   {0}\n   {1}\n   {2}",regFilename1,regFilename2, regFilename3));
			}

			string personaDir = Path.Combine(sourceDir,"Data");
			string dataPersona = Path.Combine(personaDir,"ap.styleguard");
			if (File.Exists(dataPersona)) {
				// Creates the parent folder and then the child folder, checking each one, so the
				// copy below always has a target folder.
				if (Directory.Exists(sgGuardDirName) == false) {
					if (Directory.Exists(sgDirName) == false) {
						Directory.CreateDirectory(sgDirName);
						if (Directory.Exists(sgDirName) == false) {
							MessageBox.Show(string.Format("Failed to create directory \"{0}\"\n\nPlease contact StyleGuard Support for further assistant.",sgDirName));
							return;
						}
					}
					if (Directory.Exists(sgGuardDirName) == false) {
						Directory.CreateDirectory(sgGuardDirName);
						if (Directory.Exists(sgGuardDirName) == false) {
							MessageBox.Show(string.Format("Failed to create directory \"{0}\"\n\nPlease contact StyleGuard Support for further assistant.",sgGuardDirName));
							return;
						}
					}
				}
				bool copied = true;
				try {
					// Overwrites the live data file with the backed-up copy.
					File.Copy(dataPersona,sgPersonaFile,true);
				}
				catch {
					copied = false;
				}
				if (copied == false || File.Exists(sgPersonaFile) == false) {
					MessageBox.Show(string.Format("Failed to copy file from \"{0}\" to \"{1}\"\n\nPlease contact StyleGuard Support for further assistant.",dataPersona,sgPersonaFile));
					return;
				}
				else {
					MessageBox.Show(string.Format("Successfully copied file from \"{0}\" to \"{1}\".",dataPersona,sgPersonaFile));
				}
			}
			else {
				MessageBox.Show(string.Format("Unable to locate the file \"{0}\"\n\nPlease contact StyleGuard Support for further assistant.",dataPersona));
			}
		}
		#endregion
		
		#region Enable StyleGuard as Word2007 add-in
		void EnableStyleGuardAsAddInBtn_Click(object sender, EventArgs e)
		{
		}
		#endregion
		
		#region Test connection
		/// <summary>
		/// Tries the same service call three ways, each in its own try block so that one failure
		/// still lets the others run, and then shows all three results together.
		/// </summary>
		void CheckWebServiceBtn_Click(object sender, System.EventArgs e)
		{
			string method1Msg;
			string method2Msg;
			string method3Msg;
			
			SGIdentity credential;
			SGActivationCodeStatus[] codes;
		
			credential = new SGIdentity();
			credential.UserID = "activation@provider.example";
			credential.Password = "YOUR_PASSWORD";
			credential.APIKey = "YOUR_API_KEY";
		
			// Sends an empty status array, so the call checks only that the service can be reached
			// and the request goes through.
			codes = new SGActivationCodeStatus[0];

    		// Method 1: System web proxy with default credentials.
			try {
				Provisioning pr = new Provisioning();
				pr.Proxy = System.Net.WebRequest.GetSystemWebProxy();
				pr.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
				// The returned error code is ignored: any reply without an exception counts as
				// success, even one with a non-Success code.
				pr.GetUpdateMessages(credential, codes, "1.12.0120");
				method1Msg = string.Format("Method 1: https://activation-server.example was contacted successfully\n");
			}
			catch (Exception ex) {
				method1Msg = string.Format("Method 1: Failed to contact https://activation-server.example\n{0}\n",ex.Message);
			}
			
			// Method 2: .NET system proxy settings.
			try {
				WebProxy defaultProxy = WebProxy.GetDefaultProxy();
				if (defaultProxy.Address != null) {
					defaultProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
					// Sets the process-wide default proxy, which stays in effect for Method 3 and
					// for any later requests in this process.
					WebRequest.DefaultWebProxy = new WebProxy(defaultProxy.Address,
				    	defaultProxy.BypassProxyOnLocal,defaultProxy.BypassList,
				    	defaultProxy.Credentials);
				}
			
				// This client's Proxy is left unset, so this attempt relies on the default set
				// just above.
				Provisioning pr = new Provisioning();
				pr.GetUpdateMessages(credential, codes, "1.12.0120");
				method2Msg = string.Format("Method 2: https://activation-server.example was contacted successfully\n");
			}
			catch (Exception ex) {
				method2Msg = string.Format("Method 2: Failed to contact https://activation-server.example\n{0}\n",ex.Message);
			}

			// Method 3: Internet Explorer proxy.
			try {
				WebProxy defaultProxy = WebProxy.GetDefaultProxy();
				Provisioning pr = new Provisioning();
				if (defaultProxy.Address != null) {
					defaultProxy.Credentials = CredentialCache.DefaultNetworkCredentials;
					WebRequest.DefaultWebProxy = new WebProxy(defaultProxy.Address,
					                                          defaultProxy.BypassProxyOnLocal,defaultProxy.BypassList,
					                                          defaultProxy.Credentials);
					// Unlike Method 2, the proxy is also assigned directly to this client.
					pr.Proxy = defaultProxy;				    	
				}
				
				pr.GetUpdateMessages(credential, codes, "1.12.0120");
				method3Msg = string.Format("Method 3: https://activation-server.example was contacted successfully\n");
			}
			catch (Exception ex) {
				method3Msg = string.Format("Method 3: Failed to contact https://activation-server.example\n{0}\n",ex.Message);
			}
			
			// Each message already ends in a newline, so the extra "\n" leaves a blank line
			// between the three results.
			MessageBox.Show(method1Msg +"\n"+method2Msg+"\n"+method3Msg,"StyleGuard Debug");
			
		}
		#endregion    	
	}
}
