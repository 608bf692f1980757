using System;
using AdminYourTube.AdminYourTubeService;

namespace AdminYourTube
{
    /// <summary>
    /// The licence gate of the features.
    /// </summary>
    public static class Permissions
    {
        /// <summary>
        /// Whether the licence of Program.CurrentUser opens the feature. Without a licence user,
        /// or when the user's permissions do not name the feature, it is denied: then, with
        /// throwIfDenied, an exception tells the user that the feature needs a licence.
        /// </summary>
        public static bool Test(EQuery query, bool throwIfDenied)
        {
            User user = Program.CurrentUser;
            bool allowed = user != null && user.Permissions != null && Array.IndexOf(user.Permissions, query) >= 0;
            if (!allowed && throwIfDenied)
                throw new Exception("This feature (" + query + ") needs a licence. " +
                    "Enter your licence with Help > Register, or buy one with Help > Buy now.");
            return allowed;
        }
    }
}
