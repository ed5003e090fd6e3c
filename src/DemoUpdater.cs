/*
 * Runs a Windows Forms window that downloads a zipped demo package, unpacks it next to the running
 * executable and copies its files over the installed ones. It then checks two groups of native SDK
 * libraries in the system folder and may replace them. The constructor starts a worker thread that
 * runs UpdateDemo. UpdateDemo reports each step through the Set* methods, which use Invoke to pass
 * UI changes to the window's thread. A failure in the download, extraction or copy stage appends
 * to errorLog, sets updateFailed and ends the update early. FormClosing then reads updateFailed
 * and updateInProgress to choose between cleaning up after a failure, finishing the executable
 * swap, or refusing to close.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;

public sealed partial class DemoUpdater : Form
{
	/// <summary>
	/// Number of decimal places FormatSize passes to FormatSizeWithDecimals.
	/// </summary>
	private const int SizeDecimals = 2;

	private IContainer components;

	private PictureBox pictureBox1;

	private PictureBox pictureBox2;

	private PictureBox pictureBox3;

	private ProgressBar progressBar;

	private Label percentLabel;

	private Label statusLabel;

	private Button closeButton;

	private Label sdkErrorLabel;

	private Label errorLabel;

	/// <summary>
	/// Collects error messages from every stage; FormClosing writes it to update_error_logs.txt
	/// when it is not blank.
	/// </summary>
	private string errorLog;

	/// <summary>
	/// Normalized download link. Before it is shown in an error dialog, its spaces are turned back
	/// into %20.
	/// </summary>
	private string demoLink;

	/// <summary>
	/// Archive file name, set once the output stream is open; after a failure FormClosing deletes
	/// this file from the executable folder.
	/// </summary>
	private string downloadedFileName;

	private string demoFolderName;

	/// <summary>
	/// Running byte count for the progress text; it only grows during the read loop.
	/// </summary>
	private int bytesDownloaded;

	/// <summary>
	/// Set to true by the constructor and cleared only when UpdateDemo reaches its end; while it
	/// stays true and updateFailed is false, closing is cancelled.
	/// </summary>
	private bool updateInProgress;

	/// <summary>
	/// Set by any fatal stage failure; it makes FormClosing clean up and write the log instead of
	/// finishing the swap.
	/// </summary>
	private bool updateFailed;

	/// <summary>
	/// LoadLibrary, GetProcAddress and FreeLibrary let the code probe whether a DLL resolves and
	/// read its exports without a static binding.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
	private static extern IntPtr LoadLibrary(string p0);

	[DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
	private static extern IntPtr GetProcAddress(IntPtr p0, string p1);

	[DllImport("kernel32.dll", EntryPoint = "FreeLibrary", SetLastError = true)]
	private static extern bool FreeLibrary(IntPtr p0);

	/// <summary>
	/// Bound by name through the normal DLL search on first call; if the DLL cannot be found the
	/// call throws, and IsProSdkInstalled catches that to mark the library missing.
	/// </summary>
	[DllImport("zkeuemsdk", EntryPoint = "Z_GetSDKVersion", SetLastError = true, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto)]
	private static extern int Z_GetSDKVersionFromSystem([MarshalAs(UnmanagedType.LPStr)] StringBuilder p0);

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Prepares the link and starts the worker thread; all of the update work happens on that
	/// thread, not in the constructor.
	/// </summary>
	public DemoUpdater(string DemoLink)
	{
		UpdateWorker worker = new UpdateWorker();
		worker.DemoLink = DemoLink;
		errorLog = "";
		demoLink = "";
		downloadedFileName = "";
		demoFolderName = "";
		updateInProgress = true;
		worker.Owner = this;
		try
		{
			// The archive is always treated as a zip; for example "Demo%201.rar" becomes "Demo
			// 1.zip".
			worker.DemoLink = worker.DemoLink.Replace("%20", " ").Replace(".rar", ".zip");
			demoLink = worker.DemoLink;
			// Must run before the status text is set and before the thread starts, because the
			// thread's Set* calls touch these controls.
			InitializeComponent();
			statusLabel.Text = "Downloading Files ...";
			// A new Thread defaults to foreground, so the process stays alive until UpdateDemo
			// returns.
			Thread thread = new Thread(new ThreadStart(worker.RunUpdateThread));
			thread.Start();
		}
		catch (Exception ex)
		{
			// Reached only if setup throws, in which case no thread is started.
			MessageDialog.imd("Error Updating", "Error Updating Demo.\n\nPlease Install new demo version manually from:\n\n" + worker.DemoLink + "\n\nError Details:\n" + ex.Message, "Error");
			errorLog = errorLog + "Error Updating Demo! Error Details:\n" + ex.Message + "'\n\n";
		}
	}

	/// <summary>
	/// Runs the stages in order and moves the bar through fixed values: download 0–50, extract
	/// 55–60, copy 70–80, SDK 85–90, cleanup 95–100. Here folder is the executable's directory.
	/// </summary>
	private void UpdateDemo(string url, string folder)
	{
		string fileName = "";
		FileStream output = null;
		HttpWebResponse response = null;
		Stream responseStream = null;
		try
		{
			// Takes the last path segment of the URL and decodes %20; for example
			// ".../Demo%201.zip" gives "Demo 1.zip".
			fileName = url.Remove(0, url.LastIndexOf("/") + 1).Replace("%20", " ");
			long totalBytes = 0L;
			long existingLength = 0L;
			if (File.Exists(folder))
			{
				FileInfo existingFile = new FileInfo(folder);
				existingLength = existingFile.Length;
			}
			// Appending goes with the AddRange offset below, so existing bytes are continued
			// rather than rewritten; with no prior length the file is created or truncated.
			if (existingLength > 0L)
			{
				output = new FileStream(folder + "\\" + fileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
			}
			else
			{
				output = new FileStream(folder + "\\" + fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
			}
			downloadedFileName = fileName;
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			// Requests bytes from the existing length to the end; an offset of 0 asks for the
			// whole resource.
			request.AddRange((int)existingLength);
			response = (HttpWebResponse)request.GetResponse();
			responseStream = response.GetResponseStream();
			// ContentLength is the length of this response body, so with a range it counts only
			// the remaining bytes.
			totalBytes = response.ContentLength;
			// A 1,024,000-byte read buffer.
			byte[] buffer = new byte[1024 * 1000];
			int read;
			while ((read = responseStream.Read(buffer, 0, buffer.Length)) > 0)
			{
				output.Write(buffer, 0, read);
				// Progress errors are swallowed so the download keeps going; for example, a
				// totalBytes of 0 makes the decimal division throw.
				try
				{
					bytesDownloaded += read;
					// The download fills only the first half of the bar: 30,000,000 of 60,000,000
					// bytes gives 30,000,000*100/60,000,000 = 50, then /2 = 25 %.
					decimal percent = (int)((decimal)bytesDownloaded * 100 / totalBytes / 2m);
					SetProgress((int)percent);
					// percent is already whole, so its string parses; "D2" pads 5 to "05".
					int percentValue = int.Parse(percent.ToString());
					SetPercentText(percentValue.ToString("D2") + " %  ");
					SetStatusText("Downloading Files (" + FormatSize((long)bytesDownloaded) + " of " + FormatSize(totalBytes) + ") ... ");
				}
				catch
				{
				}
			}
			// Forces the bar to 50 and shows the total as fully received, whatever the last loop
			// update showed.
			SetProgress(50);
			SetPercentText("50 %  ");
			SetStatusText("Downloading Files (" + FormatSize(totalBytes) + " of " + FormatSize(totalBytes) + ") ... ");
			// Closed here so the archive is complete on disk before extraction; the finally block
			// closes it again, which streams allow.
			output.Close();
		}
		catch (Exception ex)
		{
			SetStatusText("Demo Not Updated!");
			updateFailed = true;
			SetButtonVisible(true);
			demoLink = demoLink.Replace(" ", "%20");
			MessageDialog.imd("Error Downloading", "Error Downloading Demo from Server.\n\nPlease Install new demo version manually from:\n\n" + demoLink + "\n\nError Details:\n" + ex.Message, "Error");
			errorLog = errorLog + "Error Downloading Demo from Server! Error Details:\n" + ex.Message + "'\n\n";
			// Skips all later stages; the finally block still releases the response and file
			// handles.
			return;
		}
		finally
		{
			if (responseStream != null)
			{
				responseStream.Close();
			}
			if (response != null)
			{
				response.Close();
			}
			if (output != null)
			{
				output.Close();
			}
		}
		// Declared outside the try because the copy stage builds its paths from it.
		string extractFolder = "";
		try
		{
			string archivePath = folder + "\\" + fileName;
			extractFolder = folder + "\\_Temp";
			ZipExtractor extractor = new ZipExtractor();
			// Extraction is called with a null password.
			string password = null;
			SetProgress(55);
			SetPercentText("55 %  ");
			SetStatusText("Extracting Files ... ");
			extractor.ExtractAll(archivePath, extractFolder, password);
			SetProgress(60);
			SetPercentText("60 %  ");
			SetStatusText("Extracting Files Done!");
			// If the archive cannot be deleted, the error is ignored and the zip stays in the
			// folder.
			try
			{
				File.Delete(archivePath);
			}
			catch
			{
			}
		}
		catch (Exception ex)
		{
			SetStatusText("Demo Not Updated!");
			updateFailed = true;
			SetButtonVisible(true);
			demoLink = demoLink.Replace(" ", "%20");
			MessageDialog.imd("Error Extracting", "Error Extracting ZIP File.\n\nPlease Install new demo version manually from:\n\n" + demoLink + "\n\nError Details:\n" + ex.Message, "Error");
			errorLog = errorLog + "Error Extracting ZIP File! Error Details:\n" + ex.Message + "'\n\n";
			return;
		}
		string sourceFolder = "";
		try
		{
			// The " 0.zip" suffix must be stripped before ".zip": "Demo 0.zip" gives "Demo", while
			// the reverse order would leave "Demo 0".
			sourceFolder = extractFolder + "\\" + fileName.Replace(" 0.zip", "").Replace(".zip", "");
			demoFolderName = fileName.Replace(" 0.zip", "").Replace(".zip", "");
			// If the archive has a top-level folder named after itself, its contents are flattened
			// into _Temp.
			if (Directory.Exists(extractFolder) && Directory.Exists(sourceFolder))
			{
				CopyFolder(sourceFolder, extractFolder, false, false);
			}
			try
			{
				// Hides _Temp; a failure here does not stop the update.
				DirectoryInfo tempDirectory = new DirectoryInfo(folder + "\\_Temp");
				tempDirectory.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
			}
			catch
			{
			}
			SetStatusText("Updating Demo Files ... ");
			// Expects the build in "Release (32 bits)". If that folder is absent, the first
			// subfolder whose full path contains "TalneVo" is flattened into _Temp, so a "Release
			// (32 bits)" folder inside it lands at the expected path.
			sourceFolder = extractFolder + "\\Release (32 bits)";
			if (!Directory.Exists(sourceFolder))
			{
				DirectoryInfo extractDirectory = new DirectoryInfo(extractFolder);
				DirectoryInfo[] subDirectories = extractDirectory.GetDirectories();
				for (int i = 0; i < subDirectories.Length; i++)
				{
					if (subDirectories[i].FullName.Contains("TalneVo"))
					{
						CopyFolder(subDirectories[i].FullName, extractFolder, false, false);
						break;
					}
				}
			}
			// Same directory as folder, since the worker passes the executing assembly's
			// directory.
			string targetFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// Copies with both renameMarked and ignoreCopyErrors set; see CopyFolder for how these
			// change which files are renamed or allowed to fail.
			CopyFolder(sourceFolder, targetFolder, true, true);
			SetProgress(70);
			SetPercentText("70 %  ");
			SetStatusText("Demo Files Updated!");
			SetStatusText("Updating SDK Demo Folder ... ");
			// The SDK folder sits beside the executable folder; for example, C:\App\Bin gives
			// C:\App\SDK.
			if (!Directory.Exists(targetFolder.Remove(targetFolder.LastIndexOf("\\")) + "\\SDK"))
			{
				Directory.CreateDirectory(targetFolder.Remove(targetFolder.LastIndexOf("\\")) + "\\SDK");
			}
			// Equals extractFolder\SDK. From here on, sourceFolder is the base for the
			// ProfessionalSDK and PullSDK subfolders.
			sourceFolder = targetFolder + "\\_Temp\\SDK";
			targetFolder = targetFolder.Remove(targetFolder.LastIndexOf("\\")) + "\\SDK";
			CopyFolder(sourceFolder, targetFolder, true, true);
			SetProgress(80);
			SetPercentText("80 %  ");
			SetStatusText("SDK Demo Folder Updated!");
		}
		catch (Exception ex)
		{
			SetStatusText("Demo Not Updated!");
			updateFailed = true;
			SetButtonVisible(true);
			demoLink = demoLink.Replace(" ", "%20");
			MessageDialog.imd("Error Copying", "Error Copying Files.\n\nPlease Install new demo version manually from:\n\n" + demoLink + "\n\nError Details:\n" + ex.Message, "Error");
			errorLog = errorLog + "Error Copying Files! Error Details:\n" + ex.Message + "'\n\n";
			return;
		}
		// SDK failures here do not set updateFailed; they are logged and shown, and the update
		// goes on to cleanup.
		try
		{
			bool proSdkOutdated = false;
			string installedProVersion = "";
			string proSdkFolder = "";
			string newProVersion = "";
			string proLibFolder = "";
			// Compares versions only when every ProSDK library already resolves on the system.
			if (IsProSdkInstalled(ref installedProVersion, ref proSdkFolder))
			{
				proLibFolder = sourceFolder + "\\ProfessionalSDK\\C++ SDK Libs\\32bits";
				if (Directory.Exists(proLibFolder))
				{
					// A successful load shows the new DLL is loadable before its file version is
					// read.
					IntPtr library = LoadLibrary(proLibFolder + "\\zkeuemkeeper.dll");
					if (library != IntPtr.Zero)
					{
						newProVersion = FileVersionInfo.GetVersionInfo(proLibFolder + "\\zkeuemkeeper.dll").FileVersion;
						FreeLibrary(library);
						library = IntPtr.Zero;
					}
					// Builds "file version + space + SDK version string", the same shape
					// IsProSdkInstalled returns, so the two compare directly.
					library = LoadLibrary(proLibFolder + "\\zkeuemsdk.dll");
					if (library != IntPtr.Zero)
					{
						StringBuilder sdkVersion = new StringBuilder(100);
						// The export is looked up in this exact file so the new copy's version is
						// read, not the system copy's. A missing export gives a zero pointer, and
						// the delegate conversion then throws into the outer catch.
						IntPtr procAddress = GetProcAddress(library, "Z_GetSDKVersion");
						NativeSdkVersionFunc getSdkVersion = (NativeSdkVersionFunc)Marshal.GetDelegateForFunctionPointer(procAddress, typeof(NativeSdkVersionFunc));
						getSdkVersion(sdkVersion);
						newProVersion = newProVersion + " " + sdkVersion.ToString();
						FreeLibrary(library);
						library = IntPtr.Zero;
						// For display, keeps only the text after the last "(" with ")" removed;
						// for example "1.2 (3.4)" becomes "3.4". Without a "(", only ")"
						// characters are dropped.
						if (installedProVersion != newProVersion)
						{
							proSdkOutdated = true;
							installedProVersion = installedProVersion.Remove(0, installedProVersion.LastIndexOf("(") + 1).Replace(")", "");
							newProVersion = newProVersion.Remove(0, newProVersion.LastIndexOf("(") + 1).Replace(")", "");
						}
					}
					else
					{
						// If the new SDK DLL will not load, the ProSDK is treated as outdated and
						// the new version is shown as unknown.
						proSdkOutdated = true;
						installedProVersion = installedProVersion.Remove(0, installedProVersion.LastIndexOf("(") + 1).Replace(")", "");
						newProVersion = "Cannot Determine!";
					}
				}
			}
			// Drops one reference to each of these modules still mapped in the process, such as
			// zkeuemsdk from the static import, before files may be overwritten below.
			foreach (ProcessModule module in Process.GetCurrentProcess().Modules)
			{
				if (module.ModuleName == "zkeuemsdk.dll" || module.ModuleName == "zkeucommpro.dll")
				{
					FreeLibrary(module.BaseAddress);
				}
			}
			bool pullSdkOutdated = false;
			string installedPullVersion = "";
			string pullSdkFolder = "";
			string newPullVersion = "";
			string pullLibFolder = "";
			if (IsPullSdkInstalled(ref installedPullVersion, ref pullSdkFolder))
			{
				pullLibFolder = sourceFolder + "\\PullSDK";
				if (Directory.Exists(pullLibFolder))
				{
					IntPtr pullLibrary = LoadLibrary(pullLibFolder + "\\plcommpro.dll");
					if (pullLibrary != IntPtr.Zero)
					{
						newPullVersion = FileVersionInfo.GetVersionInfo(pullLibFolder + "\\plcommpro.dll").FileVersion;
						FreeLibrary(pullLibrary);
						pullLibrary = IntPtr.Zero;
						if (installedPullVersion != newPullVersion)
						{
							pullSdkOutdated = true;
						}
					}
					else
					{
						pullSdkOutdated = true;
						newPullVersion = "Cannot Determine!";
					}
				}
			}
			else
			{
				try
				{
					pullLibFolder = sourceFolder + "\\PullSDK";
					// A SysWOW64 folder decides the target: its path is built from the system
					// directory, otherwise the system directory itself is used.
					if (Directory.Exists(Environment.ExpandEnvironmentVariables("%windir%\\SysWOW64")))
					{
						pullSdkFolder = Environment.SystemDirectory.Replace("system32", "SysWOW64") + "\\";
					}
					else
					{
						pullSdkFolder = Environment.SystemDirectory + "\\";
					}
					File.Copy(pullLibFolder + "\\plcommpro.dll", pullSdkFolder + "plcommpro.dll", true);
					File.Copy(pullLibFolder + "\\plcomms.dll", pullSdkFolder + "plcomms.dll", true);
					// plrsagent.dll is optional; every other copy here throws if its source is
					// absent.
					if (File.Exists(pullLibFolder + "\\plrsagent.dll"))
					{
						File.Copy(pullLibFolder + "\\plrsagent.dll", pullSdkFolder + "plrsagent.dll", true);
					}
					File.Copy(pullLibFolder + "\\plrscagent.dll", pullSdkFolder + "plrscagent.dll", true);
					File.Copy(pullLibFolder + "\\plrscomm.dll", pullSdkFolder + "plrscomm.dll", true);
					File.Copy(pullLibFolder + "\\pltcpcomm.dll", pullSdkFolder + "pltcpcomm.dll", true);
					File.Copy(pullLibFolder + "\\plusbcomm.dll", pullSdkFolder + "plusbcomm.dll", true);
				}
				catch (Exception ex)
				{
					SetSdkErrorText("PullSDK not Installed! Error: " + ex.Message);
					errorLog = errorLog + "PullSDK not Installed! Error: " + ex.Message + "'\n\n";
				}
			}
			// answer starts at 0, so with nothing outdated the block below runs with both flags
			// false and copies nothing. An answer of 0 from the dialog is taken as consent to
			// update.
			int answer = 0;
			string versionDetails = "";
			if (proSdkOutdated)
			{
				versionDetails = "Professional SDK:\n  - Installed ProSDK Version: " + installedProVersion + "\n  - New ProSDK Version: " + newProVersion + "\n\n";
			}
			if (pullSdkOutdated)
			{
				versionDetails = versionDetails + "Pull SDK:\n  - Installed PullSDK Version: " + installedPullVersion + "\n  - New PullSDK Version: " + newPullVersion + "\n\n";
			}
			if (proSdkOutdated || pullSdkOutdated)
			{
				answer = MessageDialog.imd("Old SDK Detected!", "An old SDK version is installed on your System.\n\n" + versionDetails + "Do you want to update to last SDK ?", "ask_with_focus");
			}
			if (answer == 0)
			{
				if (proSdkOutdated)
				{
					SetStatusText("Updating ProSDK in '" + proSdkFolder + "' folder ...");
					try
					{
						// The nine core DLLs are required and any failure aborts this copy; the
						// two p4p files below may fail silently.
						File.Copy(proLibFolder + "\\zkeuemkeeper.dll", proSdkFolder + "zkeuemkeeper.dll", true);
						File.Copy(proLibFolder + "\\zkeuemsdk.dll", proSdkFolder + "zkeuemsdk.dll", true);
						File.Copy(proLibFolder + "\\zkeucommpro.dll", proSdkFolder + "zkeucommpro.dll", true);
						File.Copy(proLibFolder + "\\zkeucomms.dll", proSdkFolder + "zkeucomms.dll", true);
						File.Copy(proLibFolder + "\\zkeurscagent.dll", proSdkFolder + "zkeurscagent.dll", true);
						File.Copy(proLibFolder + "\\zkeurscomm.dll", proSdkFolder + "zkeurscomm.dll", true);
						File.Copy(proLibFolder + "\\zkeutcpcomm.dll", proSdkFolder + "zkeutcpcomm.dll", true);
						File.Copy(proLibFolder + "\\zkeuusbcomm.dll", proSdkFolder + "zkeuusbcomm.dll", true);
						File.Copy(proLibFolder + "\\zkeuusbstd.dll", proSdkFolder + "zkeuusbstd.dll", true);
						try
						{
							File.Copy(proLibFolder + "\\p4p.dll", proSdkFolder + "p4p.dll", true);
						}
						catch
						{
						}
						try
						{
							File.Copy(proLibFolder + "\\p4pcomm.dll", proSdkFolder + "p4pcomm.dll", true);
						}
						catch
						{
						}
						SetStatusText("ProSDK Updated in '" + proSdkFolder + "' folder!");
					}
					catch (Exception ex)
					{
						SetStatusText("ProSDK not Updated!");
						SetErrorText("ProSDK not Updated! Error: " + ex.Message);
						errorLog = errorLog + "ProSDK not Updated! Error: " + ex.Message + "'\n\n";
					}
					// Set after the ProSDK attempt whether it succeeded or not.
					SetProgress(85);
					SetPercentText("85 %  ");
				}
				if (pullSdkOutdated)
				{
					SetStatusText("Updating PullSDK in '" + pullSdkFolder + "' folder ...");
					try
					{
						File.Copy(pullLibFolder + "\\plcommpro.dll", pullSdkFolder + "plcommpro.dll", true);
						File.Copy(pullLibFolder + "\\plcomms.dll", pullSdkFolder + "plcomms.dll", true);
						if (File.Exists(pullLibFolder + "\\plrsagent.dll"))
						{
							File.Copy(pullLibFolder + "\\plrsagent.dll", pullSdkFolder + "plrsagent.dll", true);
						}
						File.Copy(pullLibFolder + "\\plrscagent.dll", pullSdkFolder + "plrscagent.dll", true);
						File.Copy(pullLibFolder + "\\plrscomm.dll", pullSdkFolder + "plrscomm.dll", true);
						File.Copy(pullLibFolder + "\\pltcpcomm.dll", pullSdkFolder + "pltcpcomm.dll", true);
						File.Copy(pullLibFolder + "\\plusbcomm.dll", pullSdkFolder + "plusbcomm.dll", true);
						SetStatusText("PullSDK Updated in '" + pullSdkFolder + "' folder!");
					}
					catch (Exception ex)
					{
						SetStatusText("PullSDK not Updated!");
						SetSdkErrorText("PullSDK not Updated! Error: " + ex.Message);
						errorLog = errorLog + "PullSDK not Updated! Error: " + ex.Message + "'\n\n";
					}
					SetProgress(90);
					SetPercentText("90 %  ");
				}
			}
		}
		catch (Exception ex)
		{
			SetSdkErrorText("SDK not Updated! Error: " + ex.Message);
			errorLog = errorLog + "SDK not Updated! Error: " + ex.Message + "'\n\n";
		}
		// Cleanup failure is logged only; the update is still reported complete.
		try
		{
			SetStatusText("Remove Temporary Files ...");
			SetProgress(95);
			SetPercentText("95 %  ");
			Directory.Delete(folder + "\\_Temp", true);
			SetStatusText("Temporary Files Removed!");
		}
		catch (Exception ex)
		{
			SetStatusText("Cannot remove Temporary Files!");
			errorLog = errorLog + "Cannot remove Temporary Files! Error: " + ex.Message;
		}
		// Reached only when no fatal stage failed. Clearing updateInProgress lets FormClosing take
		// the finalize path.
		SetProgress(100);
		SetPercentText("100 % ");
		SetStatusText("Update Complete!");
		updateInProgress = false;
		SetButtonVisible(true);
	}

	/// <summary>
	/// Recursively mirrors sourceFolder into targetFolder: creates the target, copies each file
	/// with overwrite, then recurses into each subdirectory. Each file takes one of three branches.
	/// </summary>
	public void CopyFolder(string sourceFolder, string targetFolder, bool renameMarked, bool ignoreCopyErrors)
	{
		if (!Directory.Exists(targetFolder))
		{
			Directory.CreateDirectory(targetFolder);
		}
		string[] files = Directory.GetFiles(sourceFolder);
		int num = 0;
		while (num < files.Length)
		{
			string sourceFileName = files[num];
			string fileName = Path.GetFileName(sourceFileName);
			string destFileName = Path.Combine(targetFolder, fileName);
			// With renameMarked set, a file whose path contains the marker is written under a name
			// with the marker replaced.
			if (sourceFileName.Contains(StringTable.GetString392()) && renameMarked)
			{
				File.Copy(sourceFileName, destFileName.Replace(StringTable.GetString392(), StringTable.GetString393()), overwrite: true);
			}
			else if (ignoreCopyErrors && (sourceFileName.ToLower().Contains(StringTable.GetString394()) || sourceFileName.ToLower().Contains(StringTable.GetString395()) || sourceFileName.ToLower().Contains(StringTable.GetString396())))
			{
				// With ignoreCopyErrors set, a file whose lowercased full source path contains one
				// of three patterns has its copy failure shown and logged instead of thrown.
				try
				{
					File.Copy(sourceFileName, destFileName, overwrite: true);
				}
				catch (Exception ex)
				{
					SetErrorText(StringTable.GetString397());
					errorLog = errorLog + StringTable.GetString398() + destFileName + StringTable.GetString399() + ex.Message + StringTable.GetString400();
				}
			}
			else
			{
				// Any other copy failure propagates, so in UpdateDemo it aborts the calling stage.
				File.Copy(sourceFileName, destFileName, overwrite: true);
			}
			num++;
		}
		// Recurses with the same flags, so renaming and tolerance apply at every depth.
		string[] directories = Directory.GetDirectories(sourceFolder);
		foreach (string path in directories)
		{
			string folderName = Path.GetFileName(path);
			string destDirName = Path.Combine(targetFolder, folderName);
			CopyFolder(path, destDirName, renameMarked, ignoreCopyErrors);
		}
	}

	public static string FormatSize(long size)
	{
		return FormatSizeWithDecimals(size, SizeDecimals);
	}

	/// <summary>
	/// Uses decimal steps of 1000, not 1024. For example, 1,536,000 becomes 1.536 and is shown as
	/// "1.54 MB"; 999 stays "999 B".
	/// </summary>
	public static string FormatSizeWithDecimals(long size, int decimals)
	{
		string[] units = new string[9]
		{
			"B",
			"kB",
			"MB",
			"GB",
			"TB",
			"PB",
			"EB",
			"ZB",
			"YB"
		};
		double value = size;
		int unitIndex = 0;
		while (value >= 1000.0 && unitIndex < units.Length)
		{
			value /= 1000.0;
			unitIndex++;
		}
		// The number is turned into text with the current culture's decimal separator.
		return Math.Round(value, decimals) + " " + units[unitIndex];
	}

	/// <summary>
	/// Returns true only if zkeuemkeeper loads and gives a version, the statically bound SDK call
	/// succeeds, and all nine listed libraries load. The folder and version are filled only when
	/// zkeuemkeeper loads.
	/// </summary>
	private bool IsProSdkInstalled(ref string version, ref string folder)
	{
		string loaded = "";
		string missing = "";
		IntPtr library;
		// Both branches probe the same way and differ only in which system folder is reported and
		// read for the version.
		if (Directory.Exists(Environment.ExpandEnvironmentVariables("%windir%\\SysWOW64")))
		{
			library = LoadLibrary("zkeuemkeeper.dll");
			if (library != IntPtr.Zero)
			{
				folder = Environment.SystemDirectory.Replace("system32", "SysWOW64") + "\\";
				version = FileVersionInfo.GetVersionInfo(Environment.SystemDirectory.Replace("system32", "SysWOW64") + "\\zkeuemkeeper.dll").FileVersion;
				loaded += "zkeuemkeeper.dll;";
				FreeLibrary(library);
				library = IntPtr.Zero;
			}
		}
		else
		{
			library = LoadLibrary("zkeuemkeeper.dll");
			if (library != IntPtr.Zero)
			{
				folder = Environment.SystemDirectory + "\\";
				version = FileVersionInfo.GetVersionInfo(Environment.SystemDirectory + "\\zkeuemkeeper.dll").FileVersion;
				loaded += "zkeuemkeeper.dll;";
				FreeLibrary(library);
				library = IntPtr.Zero;
			}
		}
		// version is non-blank only if the keeper probe succeeded; callers pass an empty string
		// in.
		if (version.Trim() != "")
		{
			StringBuilder stringBuilder = new StringBuilder(100);
			try
			{
				// Throws if zkeuemsdk cannot be found, which the catch turns into a missing entry.
				Z_GetSDKVersionFromSystem(stringBuilder);
				version = version + " " + stringBuilder.ToString();
				loaded += "zkeuemsdk.dll;";
				FreeLibrary(library);
				library = IntPtr.Zero;
			}
			catch
			{
				missing += "zkeuemsdk.dll;";
			}
			string[] libraries = new string[9]
			{
				"zkeucommpro.dll", "zkeucomms.dll", "zkeurscagent.dll", "zkeurscomm.dll", "zkeutcpcomm.dll", "zkeuusbcomm.dll", "zkeuusbstd.dll", "p4p.dll", "p4pcomm.dll"
			};
			for (int i = 0; i < libraries.Length; i++)
			{
				library = LoadLibrary(libraries[i]);
				if (library != IntPtr.Zero)
				{
					loaded += libraries[i];
					loaded += ";";
					FreeLibrary(library);
					library = IntPtr.Zero;
				}
				else
				{
					// A missing zkeutcpcomm.dll is recorded under the name "tcpcomm.dll;".
					missing += ((!(libraries[i] == "zkeutcpcomm.dll")) ? (libraries[i] + ";") : "tcpcomm.dll;");
				}
			}
			// Only the missing list decides the result; loaded is built but never read.
			if (missing.Trim() == "")
			{
				return true;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Returns true only when all five probes load. The version and folder are set only if
	/// plcommpro.dll loads, and a failed version lookup leaves the version as "".
	/// </summary>
	private bool IsPullSdkInstalled(ref string version, ref string folder)
	{
		string loaded = "";
		string missing = "";
		IntPtr library = LoadLibrary("plcommpro.dll");
		if (library != IntPtr.Zero)
		{
			loaded += "plcommpro.dll;";
			FreeLibrary(library);
			string fileVersion = "";
			try
			{
				if (Directory.Exists(Environment.ExpandEnvironmentVariables("%windir%\\SysWOW64")))
				{
					folder = Environment.SystemDirectory.Replace("system32", "SysWOW64") + "\\";
					fileVersion = FileVersionInfo.GetVersionInfo(Environment.SystemDirectory.Replace("system32", "SysWOW64") + "\\plcommpro.dll").FileVersion;
				}
				else
				{
					folder = Environment.SystemDirectory + "\\";
					fileVersion = FileVersionInfo.GetVersionInfo(Environment.SystemDirectory + "\\plcommpro.dll").FileVersion;
				}
			}
			catch
			{
			}
			version = fileVersion;
		}
		else
		{
			missing += "plcommpro.dll;";
		}
		library = LoadLibrary("plcomms.dll");
		if (library != IntPtr.Zero)
		{
			loaded += StringTable.GetString401();
			FreeLibrary(library);
		}
		else
		{
			missing += StringTable.GetString401();
		}
		library = LoadLibrary(StringTable.GetString402());
		if (library != IntPtr.Zero)
		{
			loaded += StringTable.GetString403();
			FreeLibrary(library);
			library = IntPtr.Zero;
		}
		else
		{
			missing += StringTable.GetString403();
		}
		library = LoadLibrary(StringTable.GetString404());
		if (library != IntPtr.Zero)
		{
			loaded += StringTable.GetString405();
			FreeLibrary(library);
			library = IntPtr.Zero;
		}
		else
		{
			missing += StringTable.GetString405();
		}
		library = LoadLibrary(StringTable.GetString406());
		if (library != IntPtr.Zero)
		{
			loaded += StringTable.GetString407();
			FreeLibrary(library);
			library = IntPtr.Zero;
		}
		else
		{
			missing += StringTable.GetString407();
		}
		return missing.Trim() == "";
	}

	/// <summary>
	/// Invoke blocks the worker until the UI thread applies the value. Unlike the other setters
	/// there is no catch, so an out-of-range value or a disposed form throws back to the caller.
	/// </summary>
	public void SetProgress(int value)
	{
		if (progressBar.InvokeRequired)
		{
			SetProgressDelegate method = SetProgress;
			object[] args = new object[1] { value };
			Invoke(method, args);
		}
		else
		{
			progressBar.Value = value;
		}
	}

	/// <summary>
	/// Same marshalling pattern as SetProgress, but all errors are swallowed, including those after
	/// the form is gone.
	/// </summary>
	public void SetPercentText(string text)
	{
		try
		{
			if (percentLabel.InvokeRequired)
			{
				SetPercentDelegate method = SetPercentText;
				Invoke(method, text);
			}
			else
			{
				percentLabel.Text = text;
			}
		}
		catch
		{
		}
	}

	public void SetStatusText(string text)
	{
		try
		{
			if (statusLabel.InvokeRequired)
			{
				SetStatusDelegate method = SetStatusText;
				Invoke(method, text);
			}
			else
			{
				statusLabel.Text = text;
			}
		}
		catch
		{
		}
	}

	public void SetErrorText(string text)
	{
		try
		{
			if (errorLabel.InvokeRequired)
			{
				SetErrorDelegate method = SetErrorText;
				Invoke(method, text);
			}
			else
			{
				errorLabel.Text = text;
			}
		}
		catch
		{
		}
	}

	public void SetSdkErrorText(string text)
	{
		try
		{
			if (sdkErrorLabel.InvokeRequired)
			{
				SetSdkErrorDelegate method = SetSdkErrorText;
				Invoke(method, text);
			}
			else
			{
				sdkErrorLabel.Text = text;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Shows the close button, which is the only way the user is offered to close once the update
	/// ends or fails.
	/// </summary>
	public void SetButtonVisible(bool visible)
	{
		try
		{
			if (closeButton.InvokeRequired)
			{
				SetButtonDelegate method = SetButtonVisible;
				Invoke(method, visible);
			}
			else
			{
				closeButton.Visible = visible;
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Has three outcomes: after a failure it removes leftovers and writes the log; after success
	/// it swaps the executable; while the update is still running it cancels the close.
	/// </summary>
	private void DemoUpdater_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (updateFailed)
		{
			try
			{
				// The archive was written to the executable folder, the same folder UpdateDemo
				// received.
				if (File.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + downloadedFileName))
				{
					File.Delete(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + downloadedFileName);
				}
			}
			catch
			{
			}
			try
			{
				if (Directory.Exists(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\_Temp"))
				{
					Directory.Delete(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\_Temp", recursive: true);
				}
			}
			catch
			{
			}
			try
			{
				if (errorLog.Trim() != "")
				{
					// A relative path, so the log goes to the current working directory and
					// replaces any earlier log.
					StreamWriter streamWriter = new StreamWriter("update_error_logs.txt", append: false);
					streamWriter.Write("Update DateTime: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + "\n\n" + errorLog);
					streamWriter.Close();
				}
			}
			catch
			{
			}
			return;
		}
		if (!updateInProgress)
		{
			string fileName = "";
			try
			{
				fileName = Application.ExecutablePath;
				// Puts exe+"_" in place of the executable and keeps the old one as exe+"_backup";
				// a failure, such as no "_" file, is ignored.
				File.Replace(fileName + "_", fileName, fileName + "_backup");
			}
			catch
			{
			}
			try
			{
				if (errorLog.Trim() != "")
				{
					StreamWriter streamWriter = new StreamWriter("update_error_logs.txt", append: false);
					streamWriter.Write("Update DateTime: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + "\n\n" + errorLog);
					streamWriter.Close();
				}
			}
			catch
			{
			}
			try
			{
				// If deleting the backup fails with a message naming it, the executable is
				// relaunched with "finalize_update" and the backup path. Spaces in that path
				// become '?' so it stays one argument token.
				File.Delete(fileName + "_backup");
			}
			catch (Exception ex)
			{
				if (ex.Message.Contains(".exe_backup"))
				{
					try
					{
						ProcessStartInfo processStartInfo = new ProcessStartInfo();
						processStartInfo.FileName = fileName;
						processStartInfo.Arguments = "finalize_update " + (fileName + "_backup").Replace(" ", "?");
						Process.Start(processStartInfo);
					}
					catch
					{
					}
				}
			}
			return;
		}
		// Closing is refused while the worker is still running and has not failed.
		e.Cancel = true;
	}

	private void CloseButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Carries the link and owning form into the thread entry point, which calls UpdateDemo with
	/// the executable's directory as the work folder.
	/// </summary>
	private sealed class UpdateWorker
	{
		public DemoUpdater Owner;

		public string DemoLink;

		public void RunUpdateThread()
		{
			Owner.UpdateDemo(DemoLink, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
		}
	}

	/// <summary>
	/// Signature for the version export resolved through GetProcAddress from a specific file,
	/// declared Cdecl unlike the static StdCall import.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	private delegate int NativeSdkVersionFunc([MarshalAs(UnmanagedType.LPStr)] StringBuilder p0);

	/// <summary>
	/// These delegates let each setter re-invoke itself on the UI thread.
	/// </summary>
	public delegate void SetStatusDelegate(string p0);

	public delegate void SetPercentDelegate(string p0);

	public delegate void SetButtonDelegate(bool p0);

	public delegate void SetErrorDelegate(string p0);

	public delegate void SetProgressDelegate(int p0);

	public delegate void SetSdkErrorDelegate(string p0);
}
