/*
 * Shared static database state: one SQL Server Compact connection, one DataSet and an application
 * reference.
 */
using System.Data;
using System.Data.SqlServerCe;

namespace Sense
{
    public static class GlobalsDb
    {
        public static SqlCeConnection conn = null;
        public static DataSet mydataset = new DataSet("Dataset");
        public static ClassDbAppBase theApp;
    }
}
