using System;
using System.Collections.Generic;
using System.IO;
using SQLite;
using TonometrX.Models;

namespace TonometrX.Services
{
    /// <summary>
    /// The app's local database; the connection and its table are made on first use and shared.
    /// </summary>
    public class DBService
    {
        static readonly Lazy<SQLiteConnection> db = new Lazy<SQLiteConnection>(() =>
        {
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "tonometrx.db3");
            var connection = new SQLiteConnection(path);
            connection.CreateTable<Storage>();
            return connection;
        });

        public void Insert(Storage data)
        {
            db.Value.Insert(data);
        }

        public List<Storage> GetStorage()
        {
            return db.Value.Table<Storage>().ToList();
        }
    }
}
