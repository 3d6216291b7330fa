using HarmonyLib;
using Verse;

namespace WellaVex
{
    public class IsWorkMechPatch_Mod : Mod
    {
        public IsWorkMechPatch_Mod(ModContentPack content) : base(content)
        {
            // PatchAll scans only this assembly, and "WellaVex" tags every patch it applies.
            new Harmony("WellaVex").PatchAll(); // Finds IsWorkMechPatch and applies it
        }
    }
}
