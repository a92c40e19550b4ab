/*
 * Keeps process-wide client session state in one static class: sign-in flags, the joined room and
 * its owner, the join kind and conference status, directory paths, camera index, share mode and a
 * guide process reference. Each value sits in a private static member reached through a Get/Set
 * pair, except JoinCount and LeaveCount, which are public properties. Only the participant count
 * and the conference status go through a mutex; every other accessor reads or writes its value
 * directly. Values start at their type defaults or declared initializers until a caller sets them,
 * so string getters return null before their setters run.
 */
using Minolor.Infrastructure.Participants;

using System.Diagnostics;
using System.Threading;
using Minolor.Infrastructure.Enums;

namespace Minolor.Infrastructure.Cache
{
    public static class CacheManager
    {
        /// <summary>
        /// Unnamed mutex, so it coordinates threads only inside this process, and it guards
        /// ConferenceStatus alone; a Mutex belongs to the thread that acquires it, which is why
        /// each user waits and releases within one method.
        /// </summary>
        private static readonly Mutex m_ConferenceStatusLock = new Mutex();
        /// <summary>
        /// Separate lock for ParticipantCount, so status and count access never block each other.
        /// </summary>
        private static readonly Mutex m_ParticipantCountLock = new Mutex();


        private static bool PasswordChangedByUser { get; set; }
        private static string DirectCallEntityId { get; set; }
        private static bool DirectCallGateway { get; set; } = false;
        /// <summary>
        /// Starts null, so callers must handle the case where no permission has been stored yet.
        /// </summary>
        private static ParticipantsPermissionsAndStatus LastParticipantPermission { get; set; } = null;
        private static JoinigConfrenceType JoinigConfrenceType { get; set; }
        /// <summary>
        /// Keeps the latest join kind other than None; SetJoinigConfrenceType is its only writer.
        /// </summary>
        private static JoinigConfrenceType LastJoinigConfrenceTypeForRetrying { get; set; }
        /// <summary>
        /// No initializer, so it starts as Unkown, the enum's zero value.
        /// </summary>
        private static ConferenceStatus ConferenceStatus { get; set; }
        private static string JoinedRoomId { get; set; }
        private static string JoinedRoomOwnerName { get; set; }
        private static string JoinedRoomEntityPassword { get; set; }
        /// <summary>
        /// Unknown is the same value as the None alias.
        /// </summary>
        private static ConferenceEndedType ConferenceEndedType { get; set; } = ConferenceEndedType.Unknown;
        private static string LastRouter { get; set; }
        private static uint CurrentCameraIndex { get; set; } = 0;
        /// <summary>
        /// Holds only a reference; the cache does not start, wait on or dispose the process.
        /// </summary>
        private static Process _guideProcess = null;

        /// <summary>
        /// Starts at zero and is touched only while m_ParticipantCountLock is held.
        /// </summary>
        private static int ParticipantCount = 0;

        public static string GetLastRouter()
        {
            return LastRouter;
        }
        public static void SetLastRouter(string routerAddress)
        {
            LastRouter = routerAddress;
        }

        
        public static ParticipantsPermissionsAndStatus GetLastParticipantPermission()
        {
            return LastParticipantPermission;
        }
        public static void SetLastParticipantPermission(ParticipantsPermissionsAndStatus participantPermission)
        {
            LastParticipantPermission = participantPermission;
        }

        /// <summary>
        /// Blocks without a timeout until the lock is free, then overwrites the count. The finally
        /// block releases the lock even if an exception is thrown.
        /// </summary>
        public static void SetParticipantCount(int count)
        {
            try
            {
                bool safe = m_ParticipantCountLock.WaitOne();
                ParticipantCount = count;
            }
            finally
            {
                m_ParticipantCountLock.ReleaseMutex();
            }
        }
        /// <summary>
        /// The count is read while the lock is held, and finally releases the lock before the
        /// caller gets the number. The result can therefore be stale by the time it is used.
        /// </summary>
        public static int GetParticipantCount()
        {
            try
            {
                bool safe = m_ParticipantCountLock.WaitOne();
                return ParticipantCount;
            }
            finally
            {
                m_ParticipantCountLock.ReleaseMutex();
            }

        }

        public static bool GetPasswordJChangedByUser()
        {
            return PasswordChangedByUser;
        }
        public static void SetPasswordChangedByUser(bool passwordChangedByUser)
        {
            PasswordChangedByUser = passwordChangedByUser;
        }

        public static string GetDirectCallEntityId()
        {
            return DirectCallEntityId;
        }
        public static void SetDirectCallEntityId(string entityId)
        {
            DirectCallEntityId = entityId;
        }

        public static bool GetDirectCallGateway()
        {
            return DirectCallGateway;
        }
        public static void SetDirectCallGateway(bool gateway)
        {
            DirectCallGateway = gateway;
        }

        public static uint GetCurrentCameraIndex()
        {
            return CurrentCameraIndex;
        }
        public static void SetCurrentCameraIndex(uint index)
        {
            CurrentCameraIndex = index;
        }
        /// <summary>
        /// Same pattern as GetParticipantCount but on m_ConferenceStatusLock; a Mutex is reentrant
        /// for its owning thread, so nested waits on one thread do not deadlock.
        /// </summary>
        public static ConferenceStatus GetConferenceStatus()
        {
            try
            {
                bool safe = m_ConferenceStatusLock.WaitOne();
                return ConferenceStatus;
            }
            finally
            {
                m_ConferenceStatusLock.ReleaseMutex();
            }
        }
        /// <summary>
        /// Accepts any value, including aliases such as InConference, which stores the same number
        /// as Active.
        /// </summary>
        public static void SetConferenceStatus(ConferenceStatus conferenceStatus)
        {
            try
            {
                bool safe = m_ConferenceStatusLock.WaitOne();
                ConferenceStatus = conferenceStatus;
            }
            finally
            {
                m_ConferenceStatusLock.ReleaseMutex();
            }
        }

        public static ConferenceEndedType GetConferenceEndedType()
        {
            return ConferenceEndedType;
        }
        public static void SetConferenceEndedType(ConferenceEndedType conferenceEndedType)
        {
            ConferenceEndedType = conferenceEndedType;
        }

        public static Process GetGuideProcess()
        {
            return _guideProcess;
        }
        public static void SetGuideProcess(Process process)
        {
            _guideProcess = process;
        }

        public static string GetJoinedRoomId()
        {
            return JoinedRoomId;
        }
        public static void SetJoinedRoomId(string joinedRoomId)
        {
            JoinedRoomId = joinedRoomId;
        }

        public static string GetJoinedRoomOwnerName()
        {
            return JoinedRoomOwnerName;
        }
        public static void SetJoinedRoomOwnerName(string joinedRoomOwnerName)
        {
            JoinedRoomOwnerName = joinedRoomOwnerName;
        }

        public static void SetJoinedRoomEntityPassword(string password)
        {
            JoinedRoomEntityPassword = password;
        }
        public static string GetJoinedRoomEntityPassword()
        {
            return JoinedRoomEntityPassword;
        }

        public static JoinigConfrenceType GetJoinigConfrenceType()
        {
            return JoinigConfrenceType;
        }
        public static JoinigConfrenceType GetLastJoinigConfrenceTypeForRetrying()
        {
            return LastJoinigConfrenceTypeForRetrying;
        }
        /// <summary>
        /// Example: setting DirectCall stores it in both properties, and a later call with None
        /// clears only the current kind, so the retry getter still returns DirectCall. The
        /// comparison is by value, so passing Host stores OwnRoom.
        /// </summary>
        public static void SetJoinigConfrenceType(JoinigConfrenceType joinigConfrenceType)
        {
            JoinigConfrenceType = joinigConfrenceType;
            if (joinigConfrenceType != Enums.JoinigConfrenceType.None)
            {
                LastJoinigConfrenceTypeForRetrying = joinigConfrenceType;
            }
        }


        private static bool InShareMode { get; set; } = false;
        public static bool GetInShareMode()
        {
            return InShareMode;
        }
        public static void SetInShareMode(bool inShareMode)
        {
            InShareMode = inShareMode;
        }

        private static bool IsSignedIn { get; set; }

        public static bool GetIsSignedIn()
        {
            return IsSignedIn;
        }

        /// <summary>
        /// The isSignedOut argument is stored as-is, so passing true makes GetIsSignedIn return
        /// true.
        /// </summary>
        public static void SetIsSignedIn(bool isSignedOut)
        {
            CacheManager.IsSignedIn = isSignedOut;
        }


        /// <summary>
        /// Independent of IsSignedIn; it starts false and changes only through its setter.
        /// </summary>
        private static bool IsUserManuallySignedOut { get; set; } = false;

        public static bool GetIsUserManuallySignedOut()
        {
            return IsUserManuallySignedOut;
        }

        public static void SetIsUserManuallySignedOut(bool value)
        {
            IsUserManuallySignedOut = value;
        }


        /// <summary>
        /// Both paths are null until set, and the setters store any string without checks.
        /// </summary>
        private static string CurrentDirectory { get; set; }
        private static string LocalApplicationData { get; set; }
        public static string GetCurrentDirectory()
        {
            return CurrentDirectory;
        }
        public static void SetCurrentDirectory(string currentDirectory)
        {
            CurrentDirectory = currentDirectory;
        }
        public static string GetLocalApplicationDataDirectory()
        {
            return LocalApplicationData;
        }
        public static void SetLocalApplicationDataDirectory(string directory)
        {
            LocalApplicationData = directory;
        }

        private static string MyEntityID { get; set; }
        public static string GetMyEntityId()
        {
            return MyEntityID;
        }

        public static void SetMyEntityId(string id)
        {
            MyEntityID = id;
        }

        private static string MyVidyoUserName { get; set; }
        public static string GetMyVidyoUserName()
        {
            return MyVidyoUserName;


        }
        public static void SetMyVidyoUserName(string userName)
        {
            MyVidyoUserName = userName;
        }
        /// <summary>
        /// Public counters outside the Get/Set pattern; callers change them directly, and both
        /// start at zero.
        /// </summary>
        public static long JoinCount { get; set; } = 0;
        public static long LeaveCount { get; set; } = 0;

    }
}
