// A stand-in for the game and ScriptHookVDotNet: the host program. It loads a script's .dll, creates its
// scripts, then reads lines from standard input: a key name is sent to the scripts and ticks them, "crash"
// does to the player what a crash in the game does and ticks them. After each tick it prints the game's state.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GTA;

public static class Host
{
    public static void Main(string[] args)
    {
        List<Script> scripts = Load(args[0]);
        Console.WriteLine("Loaded " + string.Join(", ", scripts.Select(s => s.GetType().Name))
            + ". Type F7, Up, Down, Left, Right, Enter, Back or crash, one a line.");
        string line;
        while ((line = Console.ReadLine()) != null)
            Step(scripts, line.Trim());
    }

    /// <summary>
    /// Starts a fresh game, then creates each non-abstract Script subclass in the .dll at that path.
    /// </summary>
    public static List<Script> Load(string path)
    {
        Game.Player = new Player();
        World.Weather = GTA.Weather.Clear;
        World.Blips.Clear();
        return Assembly.LoadFrom(path).GetTypes()
            .Where(t => t.IsSubclassOf(typeof(Script)) && !t.IsAbstract)
            .Select(t => (Script)Activator.CreateInstance(t))
            .ToList();
    }

    /// <summary>
    /// Acts on one line of input: a key name or "crash" ends in one tick of each script.
    /// </summary>
    public static void Step(List<Script> scripts, string line)
    {
        Ped ped = Game.Player.Character;
        if (line == "crash")
        {
            ped.Health = 50;
            ped.IsBloody = true;
            Game.Player.WantedLevel = 2;
            if (ped.IsInVehicle())
            {
                ped.CurrentVehicle.IsDamaged = true;
                ped.CurrentVehicle.IsDirty = true;
            }
        }
        else if (Enum.IsDefined(typeof(Keys), line))
        {
            Game.PressedKey = (Keys)Enum.Parse(typeof(Keys), line);
            scripts.ForEach(s => s.RaiseKeyDown(Game.PressedKey));
        }
        else
        {
            Console.WriteLine("Unknown word: " + line);
            return;
        }
        scripts.ForEach(s => s.RaiseTick());
        Game.PressedKey = Keys.None;
        Console.WriteLine(State());
    }

    /// <summary>
    /// One line of the game's state.
    /// </summary>
    internal static string State()
    {
        Ped ped = Game.Player.Character;
        Vehicle car = ped.CurrentVehicle;
        string vehicle = car == null ? "none" : car.Model.Name
            + ", mods " + List(car.Mods.Select(m => m.Key + " " + m.Value))
            + ", colours " + ColorName(car.CustomPrimaryColor) + "/" + ColorName(car.CustomSecondaryColor)
            + ", siren " + (car.IsSirenSilent ? "silent" : "on")
            + ", trunk " + (car.OpenDoors.Contains(VehicleDoor.Trunk) ? "open" : "shut")
            + (car.IsDirty ? ", dirty" : ", clean") + (car.IsDamaged ? ", damaged" : ", undamaged");
        return "State: player " + ped.Model.Name + ", health " + ped.Health + ", armour " + ped.Armor
            + (ped.IsBloody ? ", bloody" : ", clean") + ", wanted " + Game.Player.WantedLevel + ", at " + ped.Position
            + (Game.Player.CanControlCharacter ? ", in control" : ", not in control")
            + ", task " + ped.Task.Name + (ped.Task.Duration > 0 ? " " + ped.Task.Duration + " ms" : "")
            + "; vehicle " + vehicle
            + "; weapons " + List(ped.Weapons.Ammo.Select(w => (uint)w.Key + " x" + w.Value))
            + ", in hand " + (ped.Weapons.InHand == null ? "none" : ((uint)ped.Weapons.InHand).ToString())
            + "; weather " + World.Weather
            + "; blips " + List(World.Blips.Select(b => b.Sprite + " at " + b.Position));
    }

    static string List(IEnumerable<string> entries)
    {
        return entries.Any() ? string.Join(" ", entries) : "none";
    }

    static string ColorName(Color color)
    {
        return color.IsEmpty ? "factory" : color.Name;
    }
}
