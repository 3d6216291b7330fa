/*
 * Creates every Mod subclass in the mod's assembly, fills DefDatabase from the XML file in
 * args[0], runs the static constructors of types marked StaticConstructorOnStartup, and prints
 * each race def's work types and IsWorkMech. Those constructors run only after all defs are
 * loaded, so they can see them.
 */
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using Verse;

var types = typeof(WellaVex.IsWorkMechPatch_Mod).Assembly.GetTypes();
foreach (var t in types.Where(t => t.IsSubclassOf(typeof(Mod))))
    Activator.CreateInstance(t, new ModContentPack());

var root = XDocument.Load(args[0]).Root;
foreach (var x in root.Elements("WorkTypeDef"))
    DefDatabase<WorkTypeDef>.Add(new WorkTypeDef { defName = (string)x.Element("defName") });
foreach (var x in root.Elements("ThingDef"))
{
    var r = x.Element("race");
    DefDatabase<ThingDef>.Add(new ThingDef
    {
        defName = (string)x.Element("defName"),
        race = r == null ? null : new RaceProperties
        {
            fleshType = (string)r.Element("fleshType"),
            mechEnabledWorkTypes = r.Element("mechEnabledWorkTypes")?.Elements("li")
                .Select(li => DefDatabase<WorkTypeDef>.GetNamedSilentFail(li.Value)).ToList()
        }
    });
}

foreach (var t in types.Where(t => t.IsDefined(typeof(StaticConstructorOnStartup), false)))
    RuntimeHelpers.RunClassConstructor(t.TypeHandle);

foreach (var d in DefDatabase<ThingDef>.AllDefs.Where(d => d.race != null))
{
    var l = d.race.mechEnabledWorkTypes;
    Console.WriteLine($"{d.defName}: {(l == null ? "null" : $"[{string.Join(", ", l.Select(w => w?.defName))}]")} IsWorkMech={d.race.IsWorkMech}");
}
