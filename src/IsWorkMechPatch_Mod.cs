using HarmonyLib;
using Verse;

namespace WellaVex
{
    public class IsWorkMechPatch_Mod : Mod
    {
        public IsWorkMechPatch_Mod(ModContentPack content) : base(content)
        {
            var h = new Harmony("WellaVex");
            // PatchAll scans only this assembly, and "WellaVex" tags every patch it applies.
            h.PatchAll(); // Finds IsWorkMechPatch and applies it
        }
    }
}
