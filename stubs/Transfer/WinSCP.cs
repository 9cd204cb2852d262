// Replacement for the WinSCP .NET assembly: uploads over SSH.NET (SFTP) and FluentFTP (FTP, FTPS explicit).
using System;
using System.IO;
using System.Linq;
using FluentFTP;
using Renci.SshNet;

namespace WinSCP
{
    public enum Protocol { Sftp, Ftp }

    public enum FtpSecure { None, Explicit }

    public class SessionOptions
    {
        public Protocol Protocol;
        public FtpSecure FtpSecure;
        public string HostName;
        public string UserName;
        public string Password;
        public int PortNumber;
        public string SshHostKeyFingerprint;
    }

    public class Session
    {
        private SftpClient sftp;
        private FtpClient ftp;

        private static SftpClient NewSftp(SessionOptions options)
        {
            return new SftpClient(options.HostName, options.PortNumber == 0 ? 22 : options.PortNumber, options.UserName, options.Password);
        }

        private static string Md5(byte[] fingerprint)
        {
            return string.Join(":", fingerprint.Select(b => b.ToString("x2")));
        }

        // MD5-Fingerabdruck "xx:xx:..." des Hostschlüssels, ohne Anmeldung
        public string ScanFingerprint(SessionOptions options, string algorithm)
        {
            string fingerprint = null;
            using (SftpClient client = NewSftp(options))
            {
                client.HostKeyReceived += (sender, e) =>
                {
                    fingerprint = Md5(e.FingerPrint);
                    e.CanTrust = false;
                };
                try
                {
                    client.Connect();
                }
                catch (Exception)
                {
                    if (fingerprint == null) throw;
                }
            }
            return fingerprint;
        }

        public void Open(SessionOptions options)
        {
            if (options.Protocol == Protocol.Sftp)
            {
                sftp = NewSftp(options);
                // nur der Schlüssel mit dem angegebenen Fingerabdruck (auch "typ bits xx:xx:...") wird angenommen
                string expected = (options.SshHostKeyFingerprint ?? "").Split(' ').Last();
                sftp.HostKeyReceived += (sender, e) =>
                    e.CanTrust = string.Equals(expected, Md5(e.FingerPrint), StringComparison.OrdinalIgnoreCase);
                sftp.Connect();
            }
            else
            {
                ftp = new FtpClient(options.HostName, options.PortNumber, options.UserName, options.Password);
                if (options.FtpSecure == FtpSecure.Explicit) ftp.EncryptionMode = FtpEncryptionMode.Explicit;
                ftp.Connect();
            }
        }

        public void PutFiles(string localPath, string remotePath)
        {
            // Uploads the single file named by localPath, overwriting any existing one; unlike
            // WinSCP it takes no wildcards and returns no result.
            if (sftp != null)
                using (FileStream stream = File.OpenRead(localPath))
                    sftp.UploadFile(stream, remotePath, true);
            else
                ftp.UploadFile(localPath, remotePath);
        }

        public void Close()
        {
            if (sftp != null) sftp.Dispose();
            if (ftp != null) ftp.Dispose();
            sftp = null;
            ftp = null;
        }
    }
}
