namespace Minolor
{
    using System;

    /// <summary>
    /// Session state of the engine wrapper that has no other home. The main window, the engine,
    /// the sign-in credentials, the user search and the display name are Program's
    /// (mainForm, vidyoClientAPI, login_information, searchUser, myFirstDisplayName).
    /// </summary>
    public static class GlobalResource
    {
        public static bool IsAutoLoginEnabled;
        public static bool IsDebugMode;
        public static bool IsLectureMode;
        public static bool IsNotificationEnabled = true;
        public static bool IsShareEnabled = true;
        public static string LastCallerName;
        public static string LastErrorMessage;
        public static string AuthToken;
        public static DateTime LoginTime;
    }
}
