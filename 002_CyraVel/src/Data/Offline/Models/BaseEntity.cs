/*
 * Gives every stored entity an integer primary key that SQLite assigns on insert.
 */
using SQLite;

namespace CyraVel.Data.Offline.Models
{
    public abstract class BaseEntity
    {
        [AutoIncrement]
        [PrimaryKey]
        public int Id { get; set; }
    }
}
