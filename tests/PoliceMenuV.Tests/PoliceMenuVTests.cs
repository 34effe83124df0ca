using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using GTA;
using GTA.Math;
using Xunit;

/// <summary>
/// Each test loads the script through the host into a fresh game and types lines as a player would.
/// </summary>
public class PoliceMenuVTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so this initializer reloads the script and
    /// resets the player, weather and blips before every test.
    /// </summary>
    readonly List<Script> scripts = Host.Load(typeof(PoliceMenuV).Assembly.Location);

    Ped Character => Game.Player.Character;

    /// <summary>
    /// Sends each word as a line to the host and returns what the last one printed.
    /// </summary>
    string Send(string words)
    {
        StringWriter output = null;
        // A new writer for each word means only the last word's output is returned. Split always
        // yields at least one word, so output is never null here.
        foreach (string word in words.Split(' '))
        {
            output = new StringWriter();
            Console.SetOut(output);
            Host.Step(scripts, word);
        }
        return output.ToString();
    }

    /// <summary>
    /// Opens the main menu's entry at that index and moves down to its item at that index.
    /// </summary>
    string Open(int entry, int item)
    {
        // Open(2, 3), for example, sends "F7 Down Down Enter Down Down Down".
        return Send("F7 " + string.Concat(Enumerable.Repeat("Down ", entry)) + "Enter" + string.Concat(Enumerable.Repeat(" Down", item)));
    }

    [Fact]
    public void F7ShowsTheNineEntriesAndBackClosesTheMenu()
    {
        string shown = Send("F7");
        foreach (string entry in new[] { "Player Model Menu", "Player Options", "Vehicle Spawning", "~r~Add-On Vehicles", "Vehicle Options", "Weapon Menu", "Weather Menu", "World Menu", "FiveReborn Menu" })
            Assert.Contains(" " + entry + "\n", shown);
        // Back on the main menu has no parent to show, so nothing is drawn and the output starts
        // with the state line.
        Assert.StartsWith("State:", Send("Back"));
    }

    [Fact]
    public void WantedLevelIsClearedOnTheCrashTick()
    {
        // The host ticks the scripts after the crash and before printing, so the wanted level of 2
        // must already be gone in that same output.
        Assert.Contains("wanted 0", Send("crash"));
        Assert.Equal(0, Game.Player.WantedLevel);
    }

    [Fact]
    public void PlayerModelItemGivesTheNewPedItsModel()
    {
        Open(0, 5);
        Assert.Contains("player S_M_Y_SHERIFF_01,", Send("Enter"));
        Assert.Equal("S_M_Y_SHERIFF_01", Character.Model.Name);
    }

    [Fact]
    public void PlayerOptionsHealArmourAndClean()
    {
        Send("crash");
        Open(1, 0);
        Send("Enter Down Enter Down Enter");
        Assert.Equal(100, Character.Health);
        Assert.Equal(100, Character.Armor);
        Assert.False(Character.IsBloody);
    }

    [Fact]
    public void VehicleSpawningPutsThePlayerInAFittedVehicleNearby()
    {
        Open(2, 3);
        Send("Enter");
        Vehicle car = Character.CurrentVehicle;
        Assert.Equal("POLICE", car.Model.Name);
        Assert.Equal(new[] { 4, 4, 4 }, new[] { VehicleMod.Armor, VehicleMod.Brakes, VehicleMod.Engine }.Select(m => car.Mods[m]));
        // The player starts at the origin, so this is the spawn distance from the player. The
        // upper bound leaves room for float rounding.
        Assert.InRange(Math.Sqrt(car.Position.X * car.Position.X + car.Position.Y * car.Position.Y), 0.1, 5.01);
        Assert.Equal(car.Position, Character.Position);
    }

    [Fact]
    public void AddOnVehiclesShowsComingSoon()
    {
        Open(3, 0);
        Assert.Contains("Subtitle: I am still working on this", Send("Enter"));
    }

    [Fact]
    public void VehicleOptionsRepairWashAndTrunk()
    {
        Open(2, 0);
        // After Back the main menu keeps its selection of 2, so two Downs reach entry 4. The crash
        // damages and dirties the car spawned by the first Enter.
        Send("Enter crash Back Down Down Enter");
        Vehicle car = Character.CurrentVehicle;
        Send("Enter");
        Assert.False(car.IsDamaged);
        // Repairing alone must leave the dirt from the crash.
        Assert.True(car.IsDirty);
        Send("Down Enter");
        Assert.False(car.IsDirty);
        Send("Down Enter");
        Assert.Contains(VehicleDoor.Trunk, car.OpenDoors);
        Assert.Contains("trunk shut", Send("Down Enter"));
    }

    [Fact]
    public void SirenListEnablesThenWrapsToDisabled()
    {
        Open(2, 0);
        // Back, then two Downs again, lands on entry 4. Four Downs then select its item 4.
        Send("Enter Back Down Down Enter Down Down Down Down");
        Assert.Contains("Subtitle: ~g~Siren Enabled", Send("Right"));
        Assert.False(Character.CurrentVehicle.IsSirenSilent);
        Assert.Contains("Subtitle: ~r~Siren Disabled", Send("Right"));
        Assert.True(Character.CurrentVehicle.IsSirenSilent);
    }

    [Fact]
    public void PaintListPaintsBothColours()
    {
        Open(2, 0);
        // Up from item 0 wraps to the last item, because (0 + count - 1) % count is count - 1.
        // Left likewise wraps the list from its first entry to its last.
        Send("Enter Back Down Down Enter Up Left");
        Assert.Equal(Color.MediumBlue, Character.CurrentVehicle.CustomPrimaryColor);
        Assert.Equal(Color.MediumBlue, Character.CurrentVehicle.CustomSecondaryColor);
    }

    [Fact]
    public void WeaponMenuIssuesSwatWeaponsAndRefills()
    {
        Open(5, 1);
        Assert.Contains("Notification: ~g~You have been issued police weapons!", Send("Enter"));
        Assert.Equal(new Dictionary<uint, int> { [1737195953] = 1, [2343591895] = 1, [911657153] = 9999, [1593441988] = 9999, [487013001] = 9999, [2210333304] = 9999 },
            Character.Weapons.Ammo.ToDictionary(w => (uint)w.Key, w => w.Value));
        // None of the issued weapons is put in hand.
        Assert.Null(Character.Weapons.InHand);
        // Four Downs from item 1 reach item 5.
        Send("Down Down Down Down Enter");
        Assert.Equal(2210333304u, (uint)Character.Weapons.InHand);
    }

    [Fact]
    public void WeatherItemSetsTheWeather()
    {
        Open(6, 5);
        Send("Enter");
        Assert.Equal(GTA.Weather.ThunderStorm, World.Weather);
    }

    [Fact]
    public void EmptyWorldMenuTakesEveryKeyAndBackReturns()
    {
        Open(7, 0);
        // Only the Enter line's output is checked. An empty menu draws just its header, so the
        // state line follows it directly.
        Assert.Contains("| World Menu]\nState:", Send("Up Down Left Right Enter"));
        // The main menu comes back with its selection still on entry 7.
        Assert.Contains(" > World Menu", Send("Back"));
    }

    [Fact]
    public void FiveRebornBlipsHandsUpAndTeleports()
    {
        Open(8, 0);
        Send("Enter Enter");
        // Load cleared the blips, so two here means the second press added blips rather than
        // replacing them.
        Assert.Equal(2, World.Blips.Count(b => b.Sprite == BlipSprite.TowTruck && b.Position.Equals(new Vector3(391.4746f, -1637.975f, 29.3153f))));
        Send("Down Enter");
        Assert.Equal("HandsUp", Character.Task.Name);
        Assert.Equal(10000, Character.Task.Duration);
        Assert.True(Game.Player.CanControlCharacter);
        Send("Down Enter");
        Assert.Equal(new Vector3(436.491f, -982.172f, 30.699f), Character.Position);
        Send("Down Enter");
        Assert.Equal(new Vector3(2535.243f, -383.799f, 92.993f), Character.Position);
    }

    [Fact]
    public void OnFootVehicleItemsAndListsDoNothing()
    {
        Open(4, 0);
        Send("Enter Down Enter Down Enter Down Enter Down");
        Assert.DoesNotContain("Subtitle", Send("Right"));
        Assert.Contains("vehicle none", Send("Down Right"));
    }

    [Fact]
    public void NavigationWrapsStaysOneMenuAndIgnoresF7WhileOpen()
    {
        // Up from 0 wraps to 8 of the nine entries: (0 + 8) % 9.
        Assert.Contains(" > FiveReborn Menu", Send("F7 Up"));
        // Back from the submenu returns to the main menu with entry 8 still selected.
        Assert.Contains(" > FiveReborn Menu", Send("Enter Back"));
        // Down wraps from 8 to 0, and F7 while the menu is open leaves that selection as it is.
        Assert.Contains(" > Player Model Menu", Send("Down F7"));
    }
}
