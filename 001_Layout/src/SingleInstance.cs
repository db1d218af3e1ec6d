using System;
using System.Threading;
using System.Windows.Forms;
using zsys;

using Microsoft.Win32;

	
	internal partial class  SingleInstance: IDisposable
	{
		/// <summary>
		/// Mutex name for ignoring multiple instance
		/// </summary>
		private System.Threading.Mutex m_SingleInstanceMutex;
		/// <summary>
		/// Flag of single instance owner or not.
		/// </summary>
		private bool m_Owned;


		public SingleInstance()
		{
			m_SingleInstanceMutex = null;
			m_Owned = false;
			// Asks for initial ownership of a named system-wide mutex; m_Owned is true only when
			// this call created it, so no other copy was running.
			m_SingleInstanceMutex = new Mutex(true, "LayOut_8AB55091-F8B3-4e8f-AC4A-9CA3ADF1C731",  out m_Owned);
			m_Owned = m_Owned && LockFile();
		}

		/// <summary>
		/// Returns true if this is only instance of process.
		/// </summary>
		public bool OnlyInstance()
		{
			return m_Owned;
		}

		/// <summary>
		/// Releases handle to single instance mutex (if owned).
		/// </summary>
		public void Release()
		{
			// ReleaseMutex must run on the thread that acquired the mutex; clearing the flag stops
			// a second release.
			if( m_Owned )
			{
				m_SingleInstanceMutex.ReleaseMutex();
				m_lockFile.Close();
				m_Owned = false;
			}
		}


		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				Release();
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
            GC.KeepAlive(this);
		}
		#endregion
	} // SingleInstance
