using System.Collections.Generic;
using System.Linq;

namespace MelvinixDataLib
{
    /// <summary>The users (table Users) as the screens list them, their rights and their default warehouse.</summary>
    public static class Users
    {
        public class UserList
        {
            public string Username { get; set; }
            public string Firstname { get; set; }
            public string Surname { get; set; }
        }

        public class WarehouseList
        {
            public string WarehouseShortName { get; set; }
        }

        /// <summary>The users by name; ActiveOnly leaves out those switched off, SalesmenOnly keeps the sales staff.</summary>
        public static List<UserList> GetUserList(bool ActiveOnly, bool SalesmenOnly = false)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Users.Where(x => (!ActiveOnly || x.Active) && (!SalesmenOnly || x.Salesman)).OrderBy(x => x.Username)
                         .Select(x => new UserList { Username = x.Username.Trim(), Firstname = x.Firstname, Surname = x.Surname }).ToList();
        }

        /// <summary>Every salesman, active or not (for reports over past sales).</summary>
        public static List<UserList> GetSalesUserListAll()
        {
            return GetUserList(false, true);
        }

        public static User GetUserRights(string UserName)
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.Users.FirstOrDefault(x => x.Username == UserName);
        }

        public static string GetUserDefaultWarehouse(string UserName)
        {
            using (MelvinixDataContext db = Sql.Context())
                return (db.Users.Where(x => x.Username == UserName).Select(x => x.DefaultWarehouse).FirstOrDefault() ?? string.Empty).Trim();
        }

        public static List<WarehouseList> GetWarehouseNames()
        {
            using (MelvinixDataContext db = Sql.Context())
                return db.WareHouses.OrderBy(x => x.WarehouseShortName).Select(x => new WarehouseList { WarehouseShortName = x.WarehouseShortName.Trim() }).ToList();
        }
    }
}
