// Stand-in for the game's Verse API (Assembly-CSharp): only the members that the mod and the example call.
using System;
using System.Collections.Generic;

namespace Verse
{
    public class Def { public string defName; }
    public class WorkTypeDef : Def { }
    public class ThingDef : Def { public RaceProperties race; }

    public class RaceProperties
    {
        /// <summary>
        /// fleshType is a plain string in this stub, unlike the game, where it is a FleshTypeDef.
        /// </summary>
        public string fleshType;
        public List<WorkTypeDef> mechEnabledWorkTypes;
        public bool IsMechanoid => fleshType == "Mechanoid";
        public bool IsWorkMech => mechEnabledWorkTypes?.Count > 0;
    }

    public static class DefDatabase<T> where T : Def
    {
        private static readonly List<T> defs = new List<T>();
        public static IEnumerable<T> AllDefs => defs;
        public static T GetNamedSilentFail(string defName) => defs.Find(d => d.defName == defName);
        public static void Add(T def) => defs.Add(def);
    }

    public class StaticConstructorOnStartup : Attribute { }
    public abstract class Mod { protected Mod(ModContentPack content) { } }
    public class ModContentPack { }
}
