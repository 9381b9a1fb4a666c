/*
 * Opens an Entity Framework 6 context on the SQLite file NORTHWND.db beside the program. Before
 * the first use in a process, the registered seed runs the App_Data/NORTHWND.sql script on it.
 */
using System;
using System.Data.Entity;
using System.IO;
using Microsoft.Data.Sqlite;

namespace EJGrid.Models
{
    public class NORTHWNDEntities1 : DbContext
    {
        static NORTHWNDEntities1()
        {
            Database.SetInitializer(new Seed());
        }

        public NORTHWNDEntities1()
            : base(new SqliteConnection("Data Source=" + Path.Combine(AppContext.BaseDirectory, "NORTHWND.db")), true)
        {
        }

        public DbSet<Order> Orders { get; set; }

        class Seed : IDatabaseInitializer<NORTHWNDEntities1>
        {
            public void InitializeDatabase(NORTHWNDEntities1 context)
            {
                context.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "App_Data", "NORTHWND.sql")));
            }
        }
    }
}
