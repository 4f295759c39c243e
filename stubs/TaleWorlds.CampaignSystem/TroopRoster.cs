// Stand-in for a party's roster: kinds of character with their counts, wounded and experience,
// enumerated as elements. A hero put in a member roster belongs to that roster's party, one put in
// a prison roster is its prisoner.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TaleWorlds.CampaignSystem
{
    public class TroopRoster : IEnumerable<TroopRosterElement>
    {
        private readonly List<KeyValuePair<CharacterObject, int>> _elements = new List<KeyValuePair<CharacterObject, int>>();

        private readonly Dictionary<CharacterObject, int> _wounded = new Dictionary<CharacterObject, int>();

        private readonly Dictionary<CharacterObject, int> _xp = new Dictionary<CharacterObject, int>();

        private readonly PartyBase _ownerParty;

        private readonly bool _isPrisonRoster;

        public int Count
        {
            get { return _elements.Count; }
        }

        public int TotalManCount
        {
            get { return _elements.Sum(element => element.Value); }
        }

        public int TotalWounded
        {
            get { return _wounded.Values.Sum(); }
        }

        public TroopRosterElement GetElementCopyAtIndex(int index)
        {
            CharacterObject character = _elements[index].Key;
            return new TroopRosterElement(character, _elements[index].Value, _wounded.GetValueOrDefault(character), _xp.GetValueOrDefault(character));
        }

        public int GetElementXp(int index)
        {
            return _xp.GetValueOrDefault(_elements[index].Key);
        }

        public void SetElementXp(int index, int experience)
        {
            _xp[_elements[index].Key] = experience;
        }

        /// <summary>
        /// Changes the count, wounded count and experience of a character; an element whose count
        /// drops to zero or below leaves the roster.
        /// </summary>
        public void AddToCounts(CharacterObject character, int count, bool insertAtFront, int woundedCount = 0, int xpChange = 0, bool removeDepleted = true, int index = -1)
        {
            // This stub ignores insertAtFront, removeDepleted and index. A new character always
            // goes to the end, and an element that reaches zero is always removed. In the game,
            // insertAtFront puts a new element first, and removeDepleted set to false keeps a
            // depleted element in the roster.
            AddToCounts(character, count);
            if (GetTroopCount(character) > 0)
            {
                _wounded[character] = System.Math.Min(System.Math.Max(0, _wounded.GetValueOrDefault(character) + woundedCount), GetTroopCount(character));
                _xp[character] = _xp.GetValueOrDefault(character) + xpChange;
            }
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
                _wounded.Remove(character);
                _xp.Remove(character);
            }
            if (character.IsHero && !_isPrisonRoster)
            {
                character.HeroObject.PartyBelongedTo = number > 0 ? _ownerParty.MobileParty : null;
            }
            else if (character.IsHero)
            {
                character.HeroObject.PartyBelongedToAsPrisoner = number > 0 ? _ownerParty : null;
            }
        }

        public void RemoveTroop(CharacterObject troop, int numberToRemove = 1)
        {
            AddToCounts(troop, -numberToRemove);
        }

        public IEnumerator<TroopRosterElement> GetEnumerator()
        {
            for (int i = 0; i < _elements.Count; i++)
            {
                yield return GetElementCopyAtIndex(i);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
