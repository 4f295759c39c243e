// Stand-in for an option of the game's initial screen that a module adds: its id, name, place in
// the list and the action it runs when chosen.
using System;
using TaleWorlds.Localization;

namespace TaleWorlds.MountAndBlade
{
    public class InitialStateOption
    {
        private readonly Action _action;

        public string Id { get; private set; }

        public TextObject Name { get; private set; }

        public int OrderIndex { get; private set; }

        public InitialStateOption(string id, TextObject name, int orderIndex, Action action)
        {
            Id = id;
            Name = name;
            OrderIndex = orderIndex;
            _action = action;
        }

        public void DoAction()
        {
            _action?.Invoke();
        }
    }
}
