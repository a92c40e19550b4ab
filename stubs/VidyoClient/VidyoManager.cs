// Stand-in for the conferencing engine's observer registry (VidyoClientAPI.VidyoManager): the objects told
// about conference start, end and participant changes.
using System.Collections.Generic;
using global::VidyoClientAPI.VidyoObserver;

namespace VidyoClientAPI
{
    public class VidyoManager
    {
        private static readonly VidyoManager instance = new VidyoManager();
        private readonly List<IVidyoConferenceObserver> observers = new List<IVidyoConferenceObserver>();

        public static VidyoManager GetInstance()
        {
            return instance;
        }

        public void AddObserver(IVidyoConferenceObserver observer)
        {
            lock (observers)
            {
                if (!observers.Contains(observer))
                {
                    observers.Add(observer);
                }
            }
        }

        public void RemoveObserver(IVidyoConferenceObserver observer)
        {
            lock (observers)
            {
                observers.Remove(observer);
            }
        }

        internal IVidyoConferenceObserver[] Observers()
        {
            lock (observers)
            {
                return observers.ToArray();
            }
        }
    }
}
