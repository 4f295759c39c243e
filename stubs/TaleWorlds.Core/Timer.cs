// Stand-in for the game's timer: measured against a game time the caller passes in.
namespace TaleWorlds.Core
{
    public class Timer
    {
        private float _startTime;

        private readonly float _duration;

        private readonly bool _autoReset;

        public Timer(float gameTime, float duration, bool autoReset = true)
        {
            _startTime = gameTime;
            _duration = duration;
            _autoReset = autoReset;
        }

        /// <summary>
        /// True once the duration has passed since the start; an auto-resetting timer starts again.
        /// </summary>
        public bool Check(float gameTime)
        {
            if (gameTime - _startTime < _duration)
            {
                return false;
            }
            if (_autoReset)
            {
                _startTime = gameTime;
            }
            return true;
        }
    }
}
