using System.Runtime.InteropServices;

namespace layout
{
	internal partial class ClipboardData
	{
		/// <summary>A copy of the engine's block of data.</summary>
		public unsafe ClipboardData(void* data, ulong numBytes)
		{
			m_numBytes = numBytes;
			m_bytesP = new byte[numBytes];
			Marshal.Copy((System.IntPtr)data, m_bytesP, 0, (int)numBytes);
		}

		public byte[] GetBytes()
		{
			return m_bytesP;
		}
	}
}
