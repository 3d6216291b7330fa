/*
 * Runs the built Example.dll under dotnet on a defs file and compares its whole standard output
 * with the expected lines. RunDefs first wraps an XML fragment in a Defs root and writes it to a
 * temp file.
 */
using System.Diagnostics;
using Xunit;

public class Tests
{
    const string Mech = "<race><fleshType>Mechanoid</fleshType><mechEnabledWorkTypes>";

    static string Run(string file)
    {
        var p = Process.Start(new ProcessStartInfo("dotnet") { ArgumentList = { Path.Combine(AppContext.BaseDirectory, "Example.dll"), file }, RedirectStandardOutput = true });
        // Reading all output before waiting keeps a full pipe from blocking the child.
        var o = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return o;
    }

    static string RunDefs(string defs)
    {
        var f = Path.GetTempFileName();
        File.WriteAllText(f, $"<Defs>{defs}</Defs>");
        return Run(f);
    }

    [Fact]
    public void ExampleDefs() => Assert.Equal(
        "Mech_Tunneler: [Mining, Smashing] IsWorkMech=True\nMech_Scyther: [Smashing] IsWorkMech=False\nMech_Warqueen: null IsWorkMech=False\nHuman: [] IsWorkMech=False\n",
        Run(Path.Combine(AppContext.BaseDirectory, "../../../../example/Defs.xml")));

    [Fact]
    public void TunnelerWithSmashingKeepsOneAndIsNoWorkMech() => Assert.Equal(
        "Mech_Tunneler: [Smashing, ] IsWorkMech=False\n",
        RunDefs($"<WorkTypeDef><defName>Smashing</defName></WorkTypeDef><ThingDef><defName>Mech_Tunneler</defName>{Mech}<li>Smashing</li><li>None</li></mechEnabledWorkTypes></race></ThingDef>"));

    [Fact]
    public void WithoutSmashingDefNothingChangesAndNameStillCounts() => Assert.Equal(
        "Mech_Tunneler: [smashing] IsWorkMech=False\nMech_Scyther: [] IsWorkMech=False\n",
        RunDefs($"<WorkTypeDef><defName>smashing</defName></WorkTypeDef><ThingDef><defName>Mech_Tunneler</defName>{Mech}<li>smashing</li></mechEnabledWorkTypes></race></ThingDef><ThingDef><defName>Mech_Scyther</defName>{Mech}</mechEnabledWorkTypes></race></ThingDef>"));
}
