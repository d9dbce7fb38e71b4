using System;

namespace TonometrX.Models
{
    /// <summary>
    /// One stored reading, a row of the local database.
    /// </summary>
    public class Storage
    {
        public DateTime Date { get; set; }
        public int Sys { get; set; }
        public int Dia { get; set; }
        public int Pulse { get; set; }
        public string Name { get; set; }
    }
}
