/*
 * Extends the base application with a SQL Server Compact database and a machine-bound license key.
 * Its InitApp runs the base setup, registers itself in GlobalsDb and computes the hardware serial.
 * It then derives the database path and name from the calling assembly, creates the .sdf file if
 * it is missing, opens the shared GlobalsDb.conn and prepares the WMI scope. The other database
 * helpers all work on that one static connection, so they rely on a successful InitApp. License
 * keys MD5-hash the serial with AppName and a version, then hand the result to
 * ProductKeyGenerator.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using Resco.Controls.CommonControls;
using System.Data.SqlServerCe;
using System.Data;
using System.Management;
using System.Security.Cryptography;

namespace Sense
{
    public class ClassDbAppBase : ClassAppBase
    {
        // Datenbank ==========================================================
        protected string dbsource = @".\SQLExpress";
        /// <summary>
        /// When left empty, InitApp derives it from the assembly name. Backup and Restore use it as
        /// the backup file name.
        /// </summary>
        protected string dbname = "";
        /// <summary>
        /// A path without extension: ".sdf" is appended everywhere it is used. When empty, InitApp
        /// fills it in.
        /// </summary>
        public string dbfile = "";
        protected string dbuser = "sa";
        protected string dbpassword = "<db-password>";
        /// <summary>
        /// Backing field for DbBsf. It chooses the ..\data folder and the version-suffixed file
        /// name.
        /// </summary>
        private bool dbbsf = false;
        /// <summary>
        /// Becomes true only at the end of a successful InitApp.
        /// </summary>
        private bool dbok = false;
        private string dbversion;
        public long lDaysLeft = 0;
        /// <summary>
        /// Filled by InitApp through GetSerialNumber. The license keys are computed from it.
        /// </summary>
        public static string SerialNumber;
        /// <summary>
        /// Set only when GetAlgizSN returns 12 characters with the prefix checked in
        /// GetSerialNumber. Otherwise it stays null and GetLicenseKeyAlgiz returns null.
        /// </summary>
        public static string MySerialNumber;

        /// <summary>
        /// Built by InitApp after the database is open, and then used by GetAlgizSN.
        /// </summary>
        private static ConnectionOptions connectionOptions;
        private static ManagementScope managementScope;

        /// <summary>
        /// Initialisierung der APP
        /// </summary>
        /// <returns>true bei Erfolg</returns>
        public Boolean InitApp()
        {
            // This method hides the base InitApp rather than overriding it, so it runs only
            // through a ClassDbAppBase-typed reference. Base setup comes first so ShowMessageOk
            // has its forms and sounds.
            base.InitApp();	
	        
            GlobalsDb.theApp = this;

            SerialNumber = GetSerialNumber();

            if (dbfile == "")
            {
                // Example: assembly "Foo" in C:\App with DbBsf true and DbVersion "3" gives dbfile
                // C:\App\..\data\Foo_3. DbBsf and DbVersion must therefore be set before this
                // call.
                if (DbBsf)
                    dbfile = Path.GetDirectoryName(Assembly.GetCallingAssembly().GetModules()[0].FullyQualifiedName) + @"\..\data\" + Assembly.GetCallingAssembly().GetName().Name + "_" + DbVersion;
                else
                    dbfile = Path.GetDirectoryName(Assembly.GetCallingAssembly().GetModules()[0].FullyQualifiedName) + @"\" + Assembly.GetCallingAssembly().GetName().Name;
            }
            if (dbname == "")
            {
                if (DbBsf)
                    dbname = Assembly.GetCallingAssembly().GetName().Name + "_" + DbVersion;
                else
                    dbname = Assembly.GetCallingAssembly().GetName().Name;
            }

            // The connection string is composed directly from dbfile and dbpassword.
            string connection = @"Data Source = " + dbfile + ".sdf; Password = " + dbpassword;

            try
            {
                // A new empty database is created only when the file is missing. An existing file
                // is opened as it is.
                if (!File.Exists(dbfile + ".sdf"))
                {
                    SqlCeEngine en = new SqlCeEngine(connection);
                    en.CreateDatabase();
                    en.Dispose();
                }
            }
            catch (Exception e1)
            {
                // On failure the error text is shown and false is returned, with DbOk still false.
                ShowMessageOk(e1.Message);
                return false;
            }
            		        
			try 
            {
                GlobalsDb.conn = new SqlCeConnection(connection);
                GlobalsDb.conn.Open();                
		    }
		    catch(Exception e2) 
            {
			    // A failed open leaves conn null, so ExitApp and OpenConnection skip it later.
			    if (GlobalsDb.conn != null)
    			    GlobalsDb.conn.Close();
			    GlobalsDb.conn = null;
				ShowMessageOk(e2.Message);
                return false;
		    }			
		
		    DbOk = true;

            InitializeConnectionOptions();
            InitializeManagementScope();

            return true;
        }

        /// <summary>
        /// Beenden der APP
        /// </summary>
        public override void ExitApp()
        {
            // The base version restores the taskbar first, and then the shared connection is
            // closed and disposed.
            base.ExitApp();
            if (GlobalsDb.conn != null)
            {			
                GlobalsDb.conn.Close();
                GlobalsDb.conn.Dispose();
            }
        }

        /// <summary>
        /// SQLCE-Connection öffnen
        /// </summary>
        public void OpenConnection()
        {
            // A null connection is skipped. Opening a connection that is already open throws.
            if (GlobalsDb.conn != null)
                GlobalsDb.conn.Open();
        }

        /// <summary>
        /// SQLCE-Connection schließen
        /// </summary>
        public void CloseConnection()
        {			
			if(GlobalsDb.conn != null)
			{
				// The shared DataSet's tables are cleared before closing, so GlobalsDb.mydataset
				// must not be null.
				GlobalsDb.mydataset.Tables.Clear();
				GlobalsDb.conn.Close();				
			}
		}
		
        /// <summary>
        /// Backup (Copy) der DB auf File
        /// </summary>
        public void Backup(string strPath)
        {
            // The connection is closed so the file can be copied. If the copy throws, the
            // connection stays closed.
            GlobalsDb.conn.Close();

            FileCopy(dbfile + ".sdf", strPath + @"\" + dbname + ".sdf", true);

            GlobalsDb.conn.Open();
        }

        /// <summary>
        /// Restore (Copy) der DB auf File
        /// </summary>
        public void Restore(string strPath)
        {
            GlobalsDb.conn.Close();

            // Overwrites the live database file with strPath\dbname.sdf, then reopens it.
            FileCopy(strPath + @"\" + dbname + ".sdf", dbfile + ".sdf", true);

            GlobalsDb.conn.Open();
        }

		/// <summary>
        /// neue Spalte einfügen
        /// </summary>
        /// <param name="strTable"></param>
        /// <param name="strField"></param>
        /// <param name="strType"></param>
        /// <returns></returns>
        public static bool AddColumn(string strTable, string strField, string strType)
        {            
            using (SqlCeCommand cmd1 = GlobalsDb.conn.CreateCommand())
            {
                // The statement text is built by concatenation. Any failure, such as an existing
                // column, returns false without a message.
                cmd1.CommandText = "ALTER TABLE " + strTable + " ADD COLUMN " + strField + " " + strType;
                try
                {
                    cmd1.ExecuteNonQuery();
                }
                catch
                {
                    return false;
                }                
            }
            return true;
        }

        /// <summary>
        /// Sql-Kommando ausführen
        /// </summary>
        /// <param name="strCmd"></param>
        /// <returns></returns>
        public static bool ExecuteSqlCommand(string strCmd)
        {           
            using (SqlCeCommand cmd1 = GlobalsDb.conn.CreateCommand())
            {
                cmd1.CommandText = strCmd;
                try
                {
                    cmd1.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Unlike AddColumn, a failure here is reported in a message box before
                    // returning false.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// DB nach BSF konvertieren
        /// </summary>
        public bool DbBsf
        {
            get
            {
                return this.dbbsf;
            }
            set
            {
                // Read in InitApp only when dbfile and dbname are still empty.
                this.dbbsf = value;
            }
        }

        /// <summary>
        /// DB Versionsinfo
        /// </summary>
        public string DbVersion
        {
            get
            {
                return this.dbversion;
            }
            set
            {
                this.dbversion = value;
            }
        }

        /// <summary>
        /// DB ok?
        /// </summary>
        public bool DbOk
        {
            get
            {
                return this.dbok;
            }
            set
            {
                this.dbok = value;
            }
        }

        /// <summary>
        /// holt die Lizenznummer
        /// </summary>
        /// <returns>Lizenzkey</returns>
        public static string GetLicenseKey()
        {
            string result = null;

            // Example input: "<serial> <AppName> 3" for major version 3. Major is read from the
            // calling assembly.
            result = SerialNumber + ' ' + ClassAppBase.AppName + ' ' + Assembly.GetCallingAssembly().GetName().Version.Major.ToString();
            MD5 md5 = MD5.Create();
            // Encoding.Default depends on the system code page, so non-ASCII text can hash
            // differently on different machines.
            byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(result));
            // The 16-byte MD5 hash becomes a Guid. The "N" format gives 32 uppercase hex digits,
            // with the first eight bytes in Guid field order.
            Guid guid = new Guid(hash);
            result = guid.ToString("N").ToUpper();
            result = ProductKeyGenerator.GetSerialKeyAlphaNumeric(SNKeyLength.SN32, result.Replace("-", ""));
            return result;
        }
        
        /// <summary>
        /// Same as the overload above, but the caller supplies the version text, so keys for other
        /// versions can be computed.
        /// </summary>
        public static string GetLicenseKey(string version)
        {
            string result = null;

            result = SerialNumber + ' ' + ClassAppBase.AppName + ' ' + version;
            
            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(result));
            Guid guid = new Guid(hash);
            result = guid.ToString("N").ToUpper();
            result = ProductKeyGenerator.GetSerialKeyAlphaNumeric(SNKeyLength.SN32, result.Replace("-", ""));
            return result;
        }

        /// <summary>
        /// holt die Lizenznummer
        /// </summary>
        /// <returns>Lizenzkey</returns>
        public static string GetLicenseKeyAlgiz()
        {
            // Returns null when no matching BIOS serial was found by GetSerialNumber.
            if (MySerialNumber == null)
                return null;

            string result = null;

            string part = MySerialNumber;

            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(part));
            Guid guid = new Guid(hash);
            // The first hash is formatted with dashes, and those dashes become part of the text
            // hashed below.
            part = guid.ToString().ToUpper();

            result = part + ' ' + ClassAppBase.AppName + ' ' + Assembly.GetCallingAssembly().GetName().Version.Major.ToString();
            md5 = MD5.Create();
            hash = md5.ComputeHash(Encoding.Default.GetBytes(result));
            guid = new Guid(hash);            
            result = guid.ToString("N").ToUpper();

            result = ProductKeyGenerator.GetSerialKeyAlphaNumeric(SNKeyLength.SN32, result.Replace("-", ""));
            return result;
        }

        /// <summary>
        /// holt die Seriennummer
        /// </summary>
        /// <returns>Seriennummer</returns>
        public static string GetSerialNumber()
        {
            string result = "";

            // The three WMI values are joined with spaces. A null part becomes an empty string in
            // the concatenation.
            result = GetMotherboardSN() + ' ' + GetCpuId() + ' ' + GetManufacturerId();

            String algiz = GetAlgizSN();
            // As a side effect, this sets MySerialNumber from the BIOS serial.
            if (algiz != null && algiz.Length == 12 && algiz.Substring(0, 2) == "OW")
                MySerialNumber = algiz;

            MD5 md5 = MD5.Create();
            byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(result));
            Guid guid = new Guid(hash);
            // The default Guid format with dashes is used, uppercased, giving a 36-character
            // result.
            result = guid.ToString().ToUpper();
            return result;
        }

        /// <summary>
        /// Initialisierung WMI-Connection-Options
        /// </summary>
        private static void InitializeConnectionOptions()
        {
            connectionOptions = new ConnectionOptions();
            connectionOptions.Impersonation = ImpersonationLevel.Impersonate;
            connectionOptions.Authentication = AuthenticationLevel.Default;
            // The scope below takes these options, impersonating the caller with privileges
            // enabled.
            connectionOptions.EnablePrivileges = true;
        }

        /// <summary>
        /// Initialisierung WMI-Management-Scope
        /// </summary>
        private static void InitializeManagementScope()
        {
            managementScope = new ManagementScope();
            // Targets the local machine's root\CIMV2 namespace.
            managementScope.Path = new ManagementPath(@"\\" + Environment.MachineName + @"\root\CIMV2");
            managementScope.Options = connectionOptions;
        }

        /// <summary>
        /// holt die ALGIZ-Nummer
        /// </summary>
        /// <returns>ALGIZ-Nummer</returns>
        protected static string GetAlgizSN()
        {
            string result = "";

            SelectQuery searchQuery = new SelectQuery("SELECT * FROM Win32_BIOS");
            ManagementObjectSearcher searcherProcessor = new ManagementObjectSearcher(managementScope, searchQuery);
            ManagementObjectCollection coll = searcherProcessor.Get();
            foreach (ManagementObject oReturn in coll)
            {
                // If there are several instances, the last one wins.
                result = (string)oReturn["SerialNumber"];
            }

            // This placeholder value is treated as no serial and returns "".
            if (result == "Default string")
                result = "";

            return result;
        }

        /// <summary>
        /// holt die MotherboardSN
        /// </summary>
        /// <returns>boardspezifischer Lizenzteil</returns>
        protected static string GetMotherboardSN()
        {
            string serNum = null;

            ManagementObjectSearcher searcher = new
               ManagementObjectSearcher("Select * From Win32_BaseBoard");

            ManagementObjectCollection coll = searcher.Get();
            // The last baseboard's serial is kept, or null when there is none.
            foreach (ManagementObject oReturn in coll)
                serNum = oReturn["SerialNumber"].ToString();

            return serNum;

        }

        /// <summary>
        /// holt die UUID des Systemprodukts
        /// </summary>
        /// <returns>systemspezifischer Lizenzteil</returns>
        protected static string GetManufacturerId()
        {
            string serNum = null;

            ManagementClass mc = new ManagementClass("Win32_ComputerSystemProduct");
            ManagementObjectCollection moc = mc.GetInstances();
            if (moc.Count > 0)
            {
                // With several instances, the last UUID is kept.
                foreach (ManagementObject mo in moc)
                    serNum = mo.Properties["UUID"].Value.ToString();
            }

            return serNum;
        }

        /// <summary>
        /// holt die ProzessorId
        /// </summary>
        /// <returns>prozessorspezifischer Lizenzteil</returns>
        protected static string GetCpuId()
        {
            string serNum = null;
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            if (moc.Count > 0)
            {
                // On a multi-processor machine, the last processor's id is kept.
                foreach (ManagementObject mo in moc)
                    serNum = mo.Properties["ProcessorId"].Value.ToString();
            }
            return serNum;
        }
    }
}
