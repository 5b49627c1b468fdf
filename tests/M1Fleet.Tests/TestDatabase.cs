using System;
using System.IO;
using System.Reflection;
using M1Fleet.Data;

namespace M1Fleet.Tests
{
    /// <summary>
    /// A fresh copy of the template database that the program embeds (made from the shipped script),
    /// with DataManager pointed at it.
    /// </summary>
    internal static class TestDatabase
    {
        public static string Fresh()
        {
            string path = Path.Combine(Path.GetTempPath(), "m1fleet-test-" + Guid.NewGuid().ToString("N") + ".mdb");
            using (Stream src = typeof(DataManager).Assembly.GetManifestResourceStream("M1Fleet.Resources.M1Fleet.mdb"))
            using (FileStream dst = File.Create(path))
            {
                src.CopyTo(dst);
            }
            DataManager.connString = "Data Source=" + path + ";Version=3;Default Timeout=30";
            return path;
        }
    }
}
