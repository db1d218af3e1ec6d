using System.IO;

	internal partial class SingleInstance
	{
		/// <summary>The lock file, held while this copy is the only one.</summary>
		private FileStream m_lockFile;

		/// <summary>
		/// Locks the lock file in the temp folder; false when another process holds it (Mono shares
		/// no named mutex between processes).
		/// </summary>
		private bool LockFile()
		{
			m_lockFile = new FileStream(Path.Combine(Path.GetTempPath(), "LayOut.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
			try
			{
				m_lockFile.Lock(0, 1);
				return true;
			}
			catch (IOException)
			{
				m_lockFile.Close();
				return false;
			}
		}
	}
