using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Sense
{
    /// <summary>
    /// Wraps the winmm PlaySound entry point for a WAV given either as a file name or as an
    /// in-memory byte image.
    /// </summary>
    public class Sound
    {
		/// <summary>
		/// Two imports of the same entry point let the first argument be marshalled as a string or
		/// as a raw byte buffer.
		/// </summary>
		[DllImport("winmm.dll", EntryPoint="PlaySound", SetLastError=true)]
		private static extern int WCE_PlaySound(string szSound, IntPtr hMod, int flags);
		[DllImport("winmm.dll", EntryPoint="PlaySound", SetLastError=true)]
		private static extern int WCE_PlaySoundBytes(byte[] szSound, IntPtr hMod, int flags);
        [Flags]
        private enum Flags
        {
            SND_SYNC                = 0x0000,  /* play synchronously (default) */
            SND_ASYNC               = 0x0001,  /* play asynchronously */
            SND_NODEFAULT           = 0x0002,  /* silence (!default) if sound not found */
            SND_MEMORY              = 0x0004,  /* pszSound points to a memory file */
            SND_LOOP                = 0x0008,  /* loop the sound until next sndPlaySound */
            SND_NOSTOP              = 0x0010,  /* don't stop any currently playing sound */
            SND_NOWAIT              = 0x00002000, /* don't wait if the driver is busy */
            SND_ALIAS               = 0x00010000, /* name is a registry alias */
            SND_ALIAS_ID            = 0x00110000, /* alias is a predefined ID */
            SND_FILENAME            = 0x00020000, /* name is file name */
            SND_RESOURCE            = 0x00040004  /* name is resource name or atom */
        }

        private byte[] m_soundBytes;
		private string m_fileName;
		private GCHandle m_pin;

		public Sound(string fileName)
		{
			m_fileName = fileName;
		}

		/// <summary>
		/// A single Read call is taken to fill the whole buffer; a stream that returns fewer bytes
		/// leaves the tail zeroed.
		/// </summary>
		public Sound(Stream stream)
		{
			m_soundBytes = new byte[stream.Length];
			stream.Read(m_soundBytes, 0, (int)stream.Length);
		}

		/// <summary>
		/// The array is kept by reference, so changing it later changes what is played.
		/// </summary>
		public Sound(byte[] soundBytes)
		{
			m_soundBytes = soundBytes;
		}

		/// <summary>
		/// A file name takes priority; with SND_ASYNC the byte buffer must stay alive and unchanged
		/// while the sound plays.
		/// </summary>
		public void PlayAsync()
		{
			if(m_fileName != null)
				WCE_PlaySound(m_fileName, IntPtr.Zero, (int)(Flags.SND_FILENAME | Flags.SND_ASYNC));
			else
			{
				if(!m_pin.IsAllocated)
					m_pin = GCHandle.Alloc(m_soundBytes, GCHandleType.Pinned);
				WCE_PlaySoundBytes(m_soundBytes, IntPtr.Zero, (int)(Flags.SND_MEMORY | Flags.SND_ASYNC));
			}
		}

		~Sound()
		{
			if(m_pin.IsAllocated)
				m_pin.Free();
		}

		/// <summary>
		/// Blocks the caller until playback ends.
		/// </summary>
		public void PlaySync()
		{
			if(m_fileName != null)
				WCE_PlaySound(m_fileName, IntPtr.Zero, (int)(Flags.SND_FILENAME | Flags.SND_SYNC));
			else
                WCE_PlaySoundBytes(m_soundBytes, IntPtr.Zero, (int)(Flags.SND_MEMORY | Flags.SND_SYNC));
		}
	}
}
