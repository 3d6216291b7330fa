using System.Linq;
using Verse;





namespace WellaVex
{
    /// <summary>
    /// Runs after defs are loaded, so DefDatabase lookups below see all ThingDefs.
    /// </summary>
    [StaticConstructorOnStartup]
    public static class AddSmashingToEmptyMechs
    {
        static AddSmashingToEmptyMechs()
        {
            var smashing = DefDatabase<WorkTypeDef>.GetNamedSilentFail("Smashing");
            // Without a Smashing def, no race is changed.
            if (smashing == null) return;

            foreach (var def in DefDatabase<ThingDef>.AllDefs)
            {
                var race = def.race;
                if (race == null) continue;

                // Mech_Tunneler gets Smashing added to its existing list if not present
                if (def.defName == "Mech_Tunneler")
                {
                    // A null list is left alone; the Contains check avoids a duplicate entry.
                    if (race.mechEnabledWorkTypes != null && !race.mechEnabledWorkTypes.Contains(smashing))
                    {
                        race.mechEnabledWorkTypes.Add(smashing);
                    }
                    continue;
                }

                // Add Smashing to mechanoids whose work type list is empty
                if (race.IsMechanoid)
                {
                    // Null lists are skipped. An empty list becomes Smashing-only, which the
                    // IsWorkMech patch then reports as not a work mech.
                    if (race.mechEnabledWorkTypes != null && race.mechEnabledWorkTypes.Count == 0)
                    {
                        // This is an empty list, MAKE IT SMASH BABY!!!
                        race.mechEnabledWorkTypes.Add(smashing);
                    }
                }
            }
        }
    }
}
