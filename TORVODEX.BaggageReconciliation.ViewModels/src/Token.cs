/*
 * Plain data holders for login details. Token pairs a username, password and active flag with
 * database connections and their IDs. User carries credentials plus active and IsBrsEnabled flags.
 */
using TORVODEX.Shared.DTOs;
using System;
using System.Collections.Generic;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Token
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsActive { get; set; }
        public DatabaseConnections DatabaseConnections { get; set; }
        public List<Guid> DatabaseConnectionIDs { get; set; }
        public Guid ID { get; set; }
    }

    public class User
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsBrsEnabled { get; set; }
        public bool IsActive { get; set; }
    }
}
