/*
 * Forces the RaceProperties.IsWorkMech getter to return false when a race's mech work list holds
 * only Smashing entries or nulls; a null instance, a null or empty list, or any other work type
 * lets the original getter run.
 */
using System;
using System.Linq;
using HarmonyLib;
using Verse;

namespace WellaVex
{
    [HarmonyPatch(typeof(RaceProperties))]
    [HarmonyPatch("IsWorkMech", MethodType.Getter)]
    public static class IsWorkMechPatch
    {
        /// <summary>
        /// If no Smashing def is found, the case-insensitive name check alone identifies it.
        /// </summary>
        private static readonly WorkTypeDef SmashingDef =
            DefDatabase<WorkTypeDef>.GetNamedSilentFail("Smashing");

        [HarmonyPrefix]
        public static bool Prefix_IsWorkMech(RaceProperties __instance, ref bool __result)
        {
            if (__instance == null) return true;
            var list = __instance.mechEnabledWorkTypes;

            if (list == null || list.Count == 0) return true;

            // Any work type other than Smashing keeps the original getter
            bool hasOtherWork = list.Any(wt =>
                wt != null &&
                (SmashingDef == null || wt != SmashingDef) &&
                !string.Equals(wt.defName, "Smashing", StringComparison.OrdinalIgnoreCase));

            if (hasOtherWork)
            {
                return true;
            }

            // Skip original getter
            __result = false;
            // Returning false makes Harmony skip the original getter, so the false set in __result
            // stands.
            return false;
        }
    }
}
