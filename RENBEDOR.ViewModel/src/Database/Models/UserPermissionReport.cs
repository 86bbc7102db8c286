using System;

namespace RENBEDOR.Database.Models
{
    /// <summary>
    /// A saved user report: the folder, who it reports on, when, and the user's description.
    /// </summary>
    public class UserPermissionReport
    {
        public UserPermissionReport(string folder, string reportUser, DateTime date, string description, string user)
        {
            Folder = folder;
            ReportUser = reportUser;
            Date = date;
            Description = description;
            User = user;
        }

        public string Folder { get; }

        public string ReportUser { get; }

        public DateTime Date { get; }

        public string Description { get; set; }

        public string User { get; }
    }
}
