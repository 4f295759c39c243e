// Stand-in for a widget's visual definition: named states with the layout values each one takes.
using System.Collections.Generic;

namespace TaleWorlds.GauntletUI
{
    public class VisualDefinition
    {
        public string Name { get; private set; }

        public float TransitionDuration { get; private set; }

        public float DelayOnBegin { get; private set; }

        public bool EaseIn { get; private set; }

        public Dictionary<string, VisualState> VisualStates { get; } = new Dictionary<string, VisualState>();

        public VisualDefinition(string name, float transitionDuration, float delayOnBegin, bool used)
        {
            Name = name;
            TransitionDuration = transitionDuration;
            DelayOnBegin = delayOnBegin;
            EaseIn = used;
        }

        public void AddVisualState(VisualState visualState)
        {
            VisualStates[visualState.State] = visualState;
        }
    }

    public class VisualState
    {
        public string State { get; private set; }

        public float TransitionDuration { get; set; }

        public float PositionXOffset { get; set; }

        public float PositionYOffset { get; set; }

        public float SuggestedWidth { get; set; }

        public float SuggestedHeight { get; set; }

        public float MarginTop { get; set; }

        public VisualState(string state)
        {
            State = state;
        }
    }
}
