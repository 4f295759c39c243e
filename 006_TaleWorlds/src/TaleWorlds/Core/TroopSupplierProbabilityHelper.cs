using TaleWorlds.Core;

namespace TaleWorlds.Core
{
  /// <summary>
  /// Weights only make sense relative to other weights from the same call sequence; callers compare
  /// them, not read them as percentages.
  /// </summary>
  public static class TroopSupplierProbabilityHelper
  {
    /// <summary>
    /// Get the probability for a specific troop. Return value
    /// is indifferent of any specific total so it cannot be
    /// expressed as a percentage.
    ///
    /// Precalculated total troop count and troop count
    /// grouped by formation type are taken a parameter
    /// for optimization purposes.
    /// </summary>
    /// <param name="battleCombatant">Battle combatant in which the troop is available</param>
    /// <param name="character">Character</param>
    /// <param name="unitSpawnPrioritization">Defines if the priority is set as low level or high level</param>
    /// <param name="troopCountTotal">Total count of troops in the combatant</param>
    public static float GetProbabilityForTroopAndUpdateStructures(
        IBattleCombatant battleCombatant,
        BasicCharacterObject character,
        int troopCountTotal,
        UnitSpawnPrioritizations unitSpawnPrioritization,
        ref float heroProbability,
        ref int[] troopCountByFormationType,
        ref int[] enqueuedTroopCountByFormationType)
    {
      var formationIndex = character.GetFormationClass();
      // Share is read before the decrement below, so it reflects the count including this troop.
      // Zero total gives NaN or infinity.
      float basicProbability = troopCountByFormationType[(int)formationIndex] / (float)troopCountTotal;
      float probability;
      if (character.IsHero)
      {
        float saveHeroProbability = heroProbability;
        // Each hero pick lowers the next hero's weight by one, so earlier heroes outrank later
        // ones: 3, then 2, then 1.
        heroProbability -= 1.0f;
        probability = saveHeroProbability;
      }
      else
      {
        probability = basicProbability;
      }

      if (!character.IsHero)
      {
        if (unitSpawnPrioritization == UnitSpawnPrioritizations.HighLevel ||
            unitSpawnPrioritization == UnitSpawnPrioritizations.LowLevel)
        {
          // Level dominates the fractional share; negating for LowLevel makes lower levels rank
          // higher.
          probability += character.Level;
          if (unitSpawnPrioritization == UnitSpawnPrioritizations.LowLevel)
          {
            probability *= -1;
          }
        }
      }

      // Moves one troop from waiting to queued so later calls see the reduced share.
      troopCountByFormationType[(int)formationIndex]--;
      enqueuedTroopCountByFormationType[(int)formationIndex]++;

      return probability;
    }

  }

}
