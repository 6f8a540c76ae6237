// Plays the game's part: loads the mod and its defs, then runs its mental states on a colony.
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;
using RimWorld;
using Verse;
using Verse.AI;

public static class Example
{
    /// <summary>
    /// Takes the mod folder as the first argument and the colony from standard input.
    /// </summary>
    public static void Main(string[] args) => Run(args[0], Console.In, Console.Out);

    public static void Run(string modFolder, TextReader colony, TextWriter output)
    {
        var mod = Directory.GetFiles(modFolder + "/Assemblies", "*.dll").Select(Assembly.LoadFrom).ToList();
        // Resolves a class name from a def by trying each loaded assembly in turn; First throws
        // when none defines it.
        Type Find(XElement e, string name) => mod.Select(a => a.GetType((string)e.Element(name))).First(t => t != null);
        var defs = new List<Def>();
        foreach (var file in Directory.GetFiles(modFolder + "/Defs", "*.xml", SearchOption.AllDirectories))
            foreach (var e in XDocument.Load(file).Root.Elements())
            {
                if (e.Name == "ThoughtDef")
                    defs.Add(new ThoughtDef { defName = (string)e.Element("defName") });
                if (e.Name == "MentalStateDef")
                    defs.Add(new MentalStateDef { defName = (string)e.Element("defName"), stateClass = Find(e, "stateClass"), workerClass = Find(e, "workerClass") });
            }
        // Each field of a [DefOf]-marked class gets the def whose defName matches the field name,
        // or null if none does.
        foreach (var type in mod.SelectMany(a => a.GetTypes()).Where(t => t.IsDefined(typeof(DefOf))))
            foreach (var field in type.GetFields())
                field.SetValue(null, defs.FirstOrDefault(d => d.defName == field.Name));

        var map = new Map();
        // Colony lines read name, stage, mood, then optional mother and father; lines with under
        // three words, such as blank ones, are dropped.
        var lines = colony.ReadToEnd().Split('\n').Select(l => l.Split(' ', '\r')).Where(w => w.Length > 2).ToList();
        foreach (var w in lines)
            map.pawns.Add(new Pawn { name = w[0], DevelopmentalStage = Enum.Parse<DevelopmentalStage>(w[1]), map = map,
                needs = { mood = w[2] == "-" ? null : new Need_Mood { CurLevelPercentage = float.Parse(w[2], CultureInfo.InvariantCulture) } } });
        Pawn Named(string[] w, int i) => w.Length > i ? map.pawns.First(p => p.name == w[i]) : null;
        // Parents are linked in a second pass so a line can name a pawn listed after it.
        for (int i = 0; i < lines.Count; i++)
            (map.pawns[i].mother, map.pawns[i].father) = (Named(lines[i], 3), Named(lines[i], 4));

        // Each pawn is offered each mental state def in turn; an accepted state is attached and
        // ticked once, which is when its aura reaches the others.
        foreach (var pawn in map.pawns)
            foreach (var def in defs.OfType<MentalStateDef>())
                if (((MentalStateWorker)Activator.CreateInstance(def.workerClass)).StateCanOccur(pawn))
                {
                    var state = (MentalState)Activator.CreateInstance(def.stateClass);
                    (state.pawn, pawn.mentalState) = (pawn, state);
                    output.WriteLine($"{pawn.name} starts {def.defName}");
                    state.Tick();
                }
        foreach (var pawn in map.pawns)
        {
            foreach (var clamor in pawn.heard)
                output.WriteLine($"{pawn.name} hears {clamor.defName}");
            // Pawns without mood have no memories, so an empty list is used.
            foreach (var (thought, otherPawn) in pawn.needs.mood?.thoughts.memories.Memories ?? new())
                output.WriteLine($"{pawn.name} gains {thought?.defName} from {otherPawn.name}");
        }
    }
}
