// Stand-in for a party's roster: kinds of character with their counts, enumerated as elements. A
// hero put in a member roster belongs to that roster's party.
using System.Collections;
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem
{
    public class TroopRoster : IEnumerable<TroopRosterElement>
    {
        private readonly List<KeyValuePair<CharacterObject, int>> _elements = new List<KeyValuePair<CharacterObject, int>>();

        private readonly PartyBase _ownerParty;

        private readonly bool _isPrisonRoster;

        public int Count
        {
            get { return _elements.Count; }
        }

        public TroopRoster(PartyBase ownerParty, bool isPrisonRoster)
        {
            _ownerParty = ownerParty;
            _isPrisonRoster = isPrisonRoster;
        }

        public CharacterObject GetCharacterAtIndex(int index)
        {
            return _elements[index].Key;
        }

        public int GetElementNumber(int index)
        {
            return _elements[index].Value;
        }

        public int GetTroopCount(CharacterObject troop)
        {
            int index = _elements.FindIndex(element => element.Key == troop);
            return index < 0 ? 0 : _elements[index].Value;
        }

        /// <summary>
        /// Changes the count of a character; an element whose count drops to zero or below leaves
        /// the roster.
        /// </summary>
        public void AddToCounts(CharacterObject character, int count)
        {
            int index = _elements.FindIndex(element => element.Key == character);
            int number = (index < 0 ? 0 : _elements[index].Value) + count;
            if (index < 0 && number > 0)
            {
                _elements.Add(new KeyValuePair<CharacterObject, int>(character, number));
            }
            else if (index >= 0 && number > 0)
            {
                _elements[index] = new KeyValuePair<CharacterObject, int>(character, number);
            }
            else if (index >= 0)
            {
                _elements.RemoveAt(index);
            }
            if (character.IsHero && !_isPrisonRoster)
            {
                character.HeroObject.PartyBelongedTo = number > 0 ? _ownerParty.MobileParty : null;
            }
        }

        public IEnumerator<TroopRosterElement> GetEnumerator()
        {
            foreach (KeyValuePair<CharacterObject, int> element in _elements)
            {
                yield return new TroopRosterElement(element.Key, element.Value);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
