/*
 * Holds one agent's health bar for the UI to bind to. Refresh copies the agent's current health
 * and health limit, plus the colours its caller picked. Each setter raises a change notification
 * only when the value differs, so a refresh with nothing new notifies nothing. IsFocused is set
 * from outside and is never touched by Refresh.
 */
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;

namespace TroopHealthBar
{
    /// <summary>
    /// One agent's health bar: its health out of its maximum, the fill and empty colours
    /// ("#RRGGBBAA") and whether the player looks at the agent.
    /// </summary>
    public class UnitStatusItemVM : ViewModel
    {
        private float _health;
        private float _maxHealth;
        private string _fillColor;
        private string _emptyColor;
        private bool _isFocused;

        /// <summary>
        /// The agent stays fixed for the item's life, and UnitStatusVM finds an agent's bar by
        /// comparing this reference.
        /// </summary>
        public UnitStatusItemVM(Agent agent)
        {
            Agent = agent;
        }

        public Agent Agent { get; }

        /// <summary>
        /// Health is read fresh on each call. With health 40 of a 100 limit, Health becomes 40 and
        /// MaxHealth 100, and a second call with the same values raises no notifications.
        /// </summary>
        public void Refresh(string fillColor, string emptyColor)
        {
            Health = Agent.Health;
            MaxHealth = Agent.HealthLimit;
            FillColor = fillColor;
            EmptyColor = emptyColor;
        }

        public float Health
        {
            get => _health;
            set
            {
                if (value == _health) return;
                _health = value;
                OnPropertyChangedWithValue(value);
            }
        }

        public float MaxHealth
        {
            get => _maxHealth;
            set
            {
                if (value == _maxHealth) return;
                _maxHealth = value;
                OnPropertyChangedWithValue(value);
            }
        }

        public string FillColor
        {
            get => _fillColor;
            set
            {
                if (value == _fillColor) return;
                _fillColor = value;
                OnPropertyChangedWithValue(value);
            }
        }

        public string EmptyColor
        {
            get => _emptyColor;
            set
            {
                if (value == _emptyColor) return;
                _emptyColor = value;
                OnPropertyChangedWithValue(value);
            }
        }

        public bool IsFocused
        {
            get => _isFocused;
            set
            {
                if (value == _isFocused) return;
                _isFocused = value;
                OnPropertyChangedWithValue(value);
            }
        }
    }
}
