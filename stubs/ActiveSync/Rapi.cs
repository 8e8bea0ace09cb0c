// Stand-in for the desktop ActiveSync (RAPI) library: a terminal cradled in ActiveSync can't be
// had here. The terminal's file system is this machine's: the device path \A\B is /A/B here, as
// Mono reads the terminal app's paths under MONO_IOMAP=all. Connecting finds the terminal at once.
using System;
using System.IO;

namespace ActiveSync
{
	/// <summary>
	/// Receives how much of a file copy is done, in percent.
	/// </summary>
	public delegate void OperationProgressCallback(int percent);

	public class Rapi
	{
		bool connected;

		public void Connect(int timeoutInSeconds)
		{
			connected = true;
		}

		public void Disconnect()
		{
			connected = false;
		}

		public bool FileExists(string deviceFile)
		{
			return File.Exists(LocalPath(deviceFile));
		}

		public void CopyFileToDevice(string localFile, string deviceFile, bool overwrite, OperationProgressCallback progressCallback)
		{
			Copy(localFile, LocalPath(deviceFile), overwrite, progressCallback);
		}

		public void CopyFileFromDevice(string localFile, string deviceFile, bool overwrite, OperationProgressCallback progressCallback)
		{
			Copy(LocalPath(deviceFile), localFile, overwrite, progressCallback);
		}

		public void DeleteDeviceFile(string deviceFile)
		{
			CheckConnected();
			File.Delete(LocalPath(deviceFile));
		}

		string LocalPath(string deviceFile)
		{
			CheckConnected();
			return deviceFile.Replace('\\', '/');
		}

		void CheckConnected()
		{
			if (!connected)
				throw new IOException("No device is connected.");
		}

		/// <summary>
		/// Copies in blocks, reporting each, under a temporary name first, so that the file shows
		/// up whole at its name.
		/// </summary>
		static void Copy(string source, string destination, bool overwrite, OperationProgressCallback progressCallback)
		{
			if (!overwrite && File.Exists(destination))
				throw new IOException("File already exists: " + destination);
			string partial = destination + ".partial";
			using (FileStream input = new FileStream(source, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (FileStream output = new FileStream(partial, FileMode.Create, FileAccess.Write))
			{
				byte[] buffer = new byte[64 * 1024];
				long copied = 0;
				int n;
				do
				{
					n = input.Read(buffer, 0, buffer.Length);
					output.Write(buffer, 0, n);
					copied += n;
					if (progressCallback != null)
						progressCallback(input.Length == 0 ? 100 : (int)(copied * 100 / input.Length));
				}
				while (n > 0);
			}
			File.Delete(destination);
			File.Move(partial, destination);
		}
	}
}
