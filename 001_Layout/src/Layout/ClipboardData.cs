using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace layout
{
    /// <summary>
    /// This is essentially a serializable wrapper around just a byte[], since 
    /// Microsoft doesn't see fit to make such a type serializable.  Interop
    /// serialization isn't really designed for working with native data,
    /// as it takes it as "anonymous" data and can't know how to stitch it
    /// back up to a native data pointer without copying also, which then 
    /// defeats the whole purpose!
    /// </summary>
    [Serializable]
    internal class ClipboardData : ISerializable
    {
        /// <summary>
        /// Deserialization constructor required by ISerializable. The key names must match those
        /// written in GetObjectData.
        /// </summary>
        public ClipboardData(SerializationInfo info, StreamingContext context)
        {
					{
						UInt64 numBytes    = info.GetUInt64("m_numBytes");
						this.m_numBytes    = numBytes;
						// This array is replaced below by the deserialized one and only supplies
						// its type. A count of zero gives an empty array.
						byte[] tmpBuf      = new byte[numBytes];
						this.m_bytesP      = tmpBuf;
						Type bufType       = tmpBuf.GetType();
						this.m_bytesP = (byte[])info.GetValue("m_bytesP", bufType);
					}

					return;
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        
					// These key names form the serialized layout; changing them here without the
					// constructor breaks reading the data back.
					info.AddValue("m_numBytes", m_numBytes, typeof(UInt64));
					info.AddValue("m_bytesP", m_bytesP, typeof(byte[]));
        }

        private UInt64 m_numBytes;
        private byte[] m_bytesP;
    }
}
