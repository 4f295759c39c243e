/*
 * Static wrappers that forward sound calls to MBAPI.IMBSoundManager. Only the event index lookup
 * adds a check of its own before calling the engine.
 */
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public class MBSoundManager
    {
        public static void LoadEventFile(string path, bool decompressSamples)
        {
            MBAPI.IMBSoundManager.LoadEventFile(path, decompressSamples);
        }

        public static int GetEventGlobalIndex(string eventFullName)
        {
            // A null or empty event name returns -1 without calling the engine.
            if (string.IsNullOrEmpty(eventFullName))
            {
                return -1;
            }
            return MBAPI.IMBSoundManager.GetGlobalIndexOfEvent(eventFullName);
        }

        public static void SetListenerFrame(MatrixFrame frame)
        {
            MBAPI.IMBSoundManager.SetListenerFrame(ref frame);
        }
    }
}
