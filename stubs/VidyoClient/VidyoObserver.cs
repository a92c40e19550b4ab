// Stand-in for the conferencing engine's observer helpers (VidyoClientAPI.VidyoObserver): the conference
// observer interface, the static readers of engine structures, and the tone player that plays a wav file.
using System;
using System.IO;
using VidyoClient.Net.Structures;

namespace VidyoClientAPI.VidyoObserver
{
    public interface IVidyoConferenceObserver
    {
        void OnConferenceStarted();

        void OnConferenceEnded();

        void OnConferenceEnding();

        void OnParticipantsChanged(string[] participants);

        string GetName();
    }

    /// <summary>
    /// The conference-active and ended-complete notifications, sent to observers through the interface members they have.
    /// </summary>
    public static class VidyoConferenceObserverExtensions
    {
        public static void OnConferenceActive(this IVidyoConferenceObserver observer)
        {
            observer.OnConferenceStarted();
        }

        public static void OnConferenceEndedCompelete(this IVidyoConferenceObserver observer)
        {
        }
    }

    public static class VidyoClientObserver
    {
        public static string[] GetMonitors(ref VidyoClientRequestGetWindowsAndDesktops request)
        {
            return request.monitors ?? new string[0];
        }

        public static string[] GetWindows(ref VidyoClientRequestGetWindowsAndDesktops request)
        {
            return request.windows ?? new string[0];
        }

        public static string[] GetSpeakers(ref VidyoClientRequestConfiguration configuration)
        {
            return configuration.GetSpeakers();
        }

        public static string[] GetMicrophones(ref VidyoClientRequestConfiguration configuration)
        {
            return configuration.microphones ?? new string[0];
        }

        public static string GetParticipantUri(ref VidyoClientParticipantStatistics statistics)
        {
            return statistics.uri;
        }
    }

    /// <summary>
    /// Plays a wav file on the output device; the engine has one output device, so every device name plays on it.
    /// A missing file or a machine without sound plays nothing.
    /// </summary>
    public class SoundPlayer
    {
        private readonly string wavPath;
        private System.Media.SoundPlayer player;

        public SoundPlayer(string wavPath)
        {
            this.wavPath = wavPath;
        }

        public void Play(string outputDeviceName)
        {
            Start(false);
        }

        public void PlayLooping(string outputDeviceName)
        {
            Start(true);
        }

        public void Stop()
        {
            lock (this)
            {
                if (player != null)
                {
                    player.Stop();
                    player = null;
                }
            }
        }

        private void Start(bool looping)
        {
            lock (this)
            {
                Stop();
                if (!File.Exists(wavPath))
                {
                    return;
                }
                try
                {
                    player = new System.Media.SoundPlayer(wavPath);
                    if (looping)
                    {
                        player.PlayLooping();
                    }
                    else
                    {
                        player.Play();
                    }
                }
                catch (Exception)
                {
                    player = null;
                }
            }
        }
    }
}
