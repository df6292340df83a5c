using System;
using CyraVel.Activities.Support;
using CyraVel.DataAccess;

namespace CyraVel.Activities.Struec.StoreAccount
{
    /// <summary>
    /// The customer's store account as it is saved: its address, its phone number and the
    /// customer's tag, which keys it.
    /// </summary>
    public class StoreAccountCommand
    {
        public StoreAccountCommand(string address, string phone, string tag)
        {
            Address = address;
            Phone = phone;
            Tag = tag;
        }

        public string Address { get; }
        public string Phone { get; }
        public string Tag { get; }
    }

    /// <summary>
    /// Keeps the command's store account in the store database: the account of the tag is updated,
    /// or opened when the tag has none yet. The result is the number of accounts saved.
    /// </summary>
    public class StoreAccountActivity : IResultActivity<int>
    {
        private readonly StoreAccountCommand _command;

        public StoreAccountActivity(StoreAccountCommand command)
        {
            _command = command;
        }

        public int Execute()
        {
            var parameters = new { tag = _command.Tag, address = _command.Address, phone = _command.Phone, lastUpdated = DateTime.Now };
            using (var connection = Repository.OpenConnection())
            {
                var saved = Repository.Execute(connection, "UPDATE StoreAccount SET Address = @address, Phone = @phone, LastUpdated = @lastUpdated WHERE Tag = @tag", parameters);
                if (saved == 0)
                {
                    saved = Repository.Execute(connection, "INSERT INTO StoreAccount (Tag, Address, Phone, LastUpdated) VALUES (@tag, @address, @phone, @lastUpdated)", parameters);
                }
                return saved;
            }
        }
    }
}
