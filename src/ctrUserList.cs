/*
 * Searchable user drop-down for the filter screens: shows the active users of the program and
 * holds the user name as its value (sleUserList.EditValue). It starts on the signed-in user ("*",
 * any user, when nobody is signed in).
 */
using System.Linq;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrUserList : ctrSearchList
    {
        public class UserRow
        {
            public string Username { get; set; }
            public string FullName { get; set; }
        }

        public DevExpress.XtraEditors.SearchLookUpEdit sleUserList => sleList;

        public ctrUserList()
            : base("User:", "User",
                   db => db.Users.Where(x => x.Active).OrderBy(x => x.Username).ToList()
                             .Select(x => new UserRow { Username = x.Username.Trim(), FullName = ((x.Firstname ?? "") + " " + (x.Surname ?? "")).Trim() }).ToList(),
                   "Username", "Username", "FullName", "Name", "Username", "User")
        {
            Name = "ctrUserList";
            sleUserList.EditValue = string.IsNullOrEmpty(melvinix.PubClass.PUserName) ? "*" : melvinix.PubClass.PUserName.Trim();
        }
    }
}
