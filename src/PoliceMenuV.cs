/*
 * Builds a police-themed in-game menu with NativeUI and wires each entry to game actions through
 * the scripting API. The constructor creates one MenuPool and a root menu, then each builder
 * method adds one submenu to the pool, fills it with items and attaches a handler per item; after
 * all builders have run, the pool's index is refreshed. Two tick handlers run every frame: one
 * resets the player's wanted level to zero, the other lets the pool draw the open menus and handle
 * their input. A key handler shows the root menu. Every handler reads Game.Player at the moment it
 * runs, and the two list handlers store the last chosen label in string fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using NativeUI;

/// <summary>
/// The script host creates one instance of this class. All setup happens in the constructor; after
/// that the class only reacts through the Tick and KeyDown events and the NativeUI callbacks.
/// </summary>
public class PoliceMenuV : Script
{
    public PoliceMenuV()
    {
        // The pool has to exist before any builder runs, because each builder calls
        // _menuPool.AddSubMenu.
        _menuPool = new MenuPool();
        // The ~r~, ~w~ and ~b~ tokens are in-game text colour codes that switch the colour partway
        // through the string.
        UIMenu mainMenu = new UIMenu("~r~Police~w~Menu ~b~V", "~b~Mod by Veldalia Gaming! ~r~V 1.5");
        // Adding the root to the pool is what lets ProcessMenus draw it and lets IsAnyMenuOpen see
        // it.
        _menuPool.Add(mainMenu);
        // The builders run in this order, and each appends its submenu entry to mainMenu, so this
        // order is also the order of the entries in the root menu.
        PlayerModelMenu(mainMenu);
        PlayerOptions(mainMenu);
        VehicleMenu(mainMenu);
        AddOnVehicleSpawning(mainMenu);
        VehicleOptions(mainMenu);
        WeaponMenu(mainMenu);
        WeatherMenu(mainMenu);
        WorldMenu(mainMenu);
        RebornMenu(mainMenu);
        // Called once, after every item exists, so that the pool resets the selection index of
        // each menu over its complete item list.
        _menuPool.RefreshIndex();
        // This runs on every tick whether or not a menu is open, so any wanted level the player
        // gains is cleared again on the next tick.
        Tick += (o, e) => Game.Player.WantedLevel = 0;
        // ProcessMenus draws the open menu and reads menu input on each tick. Without it no menu
        // would appear and no OnItemSelect or OnListChange handler would fire.
        Tick += (o, e) => _menuPool.ProcessMenus();
        // F7 flips the root menu's visibility only while no menu in the pool is showing. When
        // mainMenu or a submenu is visible the check fails, so in practice this key only opens the
        // root menu.
        KeyDown += (o, e) =>
        {
            if (e.KeyCode == Keys.F7 && !_menuPool.IsAnyMenuOpen()) // Our menu on/off switch
                mainMenu.Visible = !mainMenu.Visible;
        };
    }

    Ped playerPed = Game.Player.Character;
    Player player = Game.Player;
    /// <summary>
    /// Holds the root menu and all submenus. Every builder adds to it, and both the tick handler
    /// and the key handler read it.
    /// </summary>
    private MenuPool _menuPool;

    /// <summary>
    /// Label of the siren list entry picked last, written by the siren OnListChange handler. It
    /// holds this starting text until the list is first changed.
    /// </summary>
    string lastSirenEntry = "Siren Control";
    /// <summary>
    /// Label of the paint list entry picked last, written by the paint OnListChange handler in the
    /// same way as the siren label.
    /// </summary>
    string lastPaintEntry = "Vehicle Color";


    /// <summary>
    /// Adds the player model submenu. Each item gets its own OnItemSelect delegate, and a selection
    /// on this menu runs every delegate subscribed to it, so each one checks the item and only the
    /// matching one acts. A new entry therefore needs both AddItem and a handler that checks that
    /// same instance.
    /// </summary>
    public void PlayerModelMenu(UIMenu menu)
    {
        // AddSubMenu creates the child menu and also adds an entry for it to the root, so
        // selecting that entry opens this submenu.
        UIMenu playerModelMenu = _menuPool.AddSubMenu(menu, "Player Model Menu");
        var femalecop = new UIMenuItem("Female LSPD Officer", "");
        playerModelMenu.AddItem(femalecop);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            // The check compares object references to the instance created above, so two entries
            // with the same text would still be told apart.
            if (item == femalecop)
            {
                // ChangeModel puts the player on a ped of the named model. Because the other
                // handlers read Game.Player.Character each time they run, they act on whichever
                // ped the player has at that moment.
                Game.Player.ChangeModel("S_F_Y_COP_01");
            }
        };
        var malecop = new UIMenuItem("Male LSPD Officer", "");
        playerModelMenu.AddItem(malecop);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == malecop)
            {
                Game.Player.ChangeModel("S_M_Y_COP_01");
            }
        };
        var femaleranger = new UIMenuItem("Female Park Ranger", "");
        playerModelMenu.AddItem(femaleranger);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == femaleranger)
            {
                // Same pattern as the entries above; only the model name passed to ChangeModel
                // differs between these entries.
                Game.Player.ChangeModel("S_F_Y_RANGER_01");
            }
        };
        var maleranger = new UIMenuItem("Male Park Ranger", "");
        playerModelMenu.AddItem(maleranger);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == maleranger)
            {
                Game.Player.ChangeModel("S_M_Y_RANGER_01");
            }
        };
        var femalesheriff = new UIMenuItem("Female Sheriff", "");
        playerModelMenu.AddItem(femalesheriff);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == femalesheriff)
            {
                Game.Player.ChangeModel("S_F_Y_SHERIFF_01");
            }
        };
        var malesheriff = new UIMenuItem("Male Sheriff", "");
        playerModelMenu.AddItem(malesheriff);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == malesheriff)
            {
                Game.Player.ChangeModel("S_M_Y_SHERIFF_01");
            }
        };
        var highwaycop = new UIMenuItem("Highway Cop", "");
        playerModelMenu.AddItem(highwaycop);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == highwaycop)
            {
                Game.Player.ChangeModel("S_M_Y_HWAYCOP_01");
            }
        };
        var swat = new UIMenuItem("SWAT", "");
        playerModelMenu.AddItem(swat);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == swat)
            {
                Game.Player.ChangeModel("S_M_Y_SWAT_01");
            }
        };
        var coastguard = new UIMenuItem("Coast Guard", "");
        playerModelMenu.AddItem(coastguard);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == coastguard)
            {
                Game.Player.ChangeModel("S_M_Y_USCG_01");
            }
        };
        var prisonguard = new UIMenuItem("Prison Guard", "");
        playerModelMenu.AddItem(prisonguard);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == prisonguard)
            {
                Game.Player.ChangeModel("S_M_M_PRISGUARD_01");
            }
        };
        var security = new UIMenuItem("Security Officer", "");
        playerModelMenu.AddItem(security);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == security)
            {
                Game.Player.ChangeModel("S_M_M_SECURITY_01");
            }
        };
        var chemsecurity = new UIMenuItem("Chemical Security", "");
        playerModelMenu.AddItem(chemsecurity);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == chemsecurity)
            {
                Game.Player.ChangeModel("S_M_M_CHEMSEC_01");
            }
        };
        // The last model entry. Entries appear in the menu in the order AddItem is called.
        var snowcop = new UIMenuItem("North Yankton Cop", "");
        playerModelMenu.AddItem(snowcop);
        playerModelMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == snowcop)
            {
                Game.Player.ChangeModel("S_M_M_SNOWCOP_01");
            }
        };

    }
    /// <summary>
    /// Adds three one-shot actions on the current player ped, each guarded by a reference check
    /// like the ones in the model menu.
    /// </summary>
    public void PlayerOptions(UIMenu menu)
    {
        UIMenu playeroptions = _menuPool.AddSubMenu(menu, "Player Options");
        var healplayer = new UIMenuItem("Heal Player", "");
        playeroptions.AddItem(healplayer);
        playeroptions.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == healplayer)
            {
                // Sets Health to the fixed value 100 whatever its current value, rather than
                // adding to it.
                Game.Player.Character.Health = 100;
            }
        };
        var armour = new UIMenuItem("Give Armour", "");
        playeroptions.AddItem(armour);
        playeroptions.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == armour)
            {
                // Armor is likewise assigned the fixed value 100, not increased.
                Game.Player.Character.Armor = 100;
            }
        };
        var cleanclothes = new UIMenuItem("Clean Player Clothes", "");
        playeroptions.AddItem(cleanclothes);
        playeroptions.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == cleanclothes)
            {
                // Removes blood from the ped's appearance; health and armor are left unchanged.
                Game.Player.Character.ClearBloodDamage();
            }
        };
    }
    /// <summary>
    /// Adds the vehicle spawn submenu. Every entry runs the same five steps with only the model
    /// name changed: create the vehicle near the player, install the mod kit, set the armor, brakes
    /// and engine mods, and put the player in the driver seat. Selecting an entry again spawns
    /// another vehicle, and earlier ones are left in the world.
    /// </summary>
    public void VehicleMenu(UIMenu menu)
    {
        UIMenu vehicleSpawnMenu = _menuPool.AddSubMenu(menu, "Vehicle Spawning");
        var fbi = new UIMenuItem("FIB Charger", "");
        vehicleSpawnMenu.AddItem(fbi);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == fbi)
            {
                // Spawn point: Around(5f) offsets the player's position by 5 units, and
                // GetNextPositionOnStreet moves that point onto a street position. The vehicle
                // therefore appears on a road near the player rather than at the player's feet.
                // The model is given to CreateVehicle as a name string.
                Vehicle vehicle = World.CreateVehicle("FBI", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                // The mod kit goes on first: without it the game ignores SetMod.
                vehicle.InstallModKit();
                // The three SetMod calls differ only in the mod category. Each asks for mod index
                // 4 within its category.
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                // SetIntoVehicle places the player straight into the driver seat of the vehicle
                // just created, so the player is driving it as soon as the entry is chosen.
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var fbi2 = new UIMenuItem("FIB SUV", "");
        vehicleSpawnMenu.AddItem(fbi2);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == fbi2)
            {
                // Same spawn steps as the FIB Charger entry, with the model FBI2.
                Vehicle vehicle = World.CreateVehicle("FBI2", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var lguard = new UIMenuItem("Life Guard SUV", "");
        vehicleSpawnMenu.AddItem(lguard);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == lguard)
            {
                Vehicle vehicle = World.CreateVehicle("LGUARD", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var police = new UIMenuItem("Police Cruiser (Crown Vic)", "");
        vehicleSpawnMenu.AddItem(police);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == police)
            {
                Vehicle vehicle = World.CreateVehicle("POLICE", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var police2 = new UIMenuItem("Police Cruiser (Charger)", "");
        vehicleSpawnMenu.AddItem(police2);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == police2)
            {
                Vehicle vehicle = World.CreateVehicle("POLICE2", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var police3 = new UIMenuItem("Police Cruiser (Taurus)", "");
        vehicleSpawnMenu.AddItem(police3);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == police3)
            {
                Vehicle vehicle = World.CreateVehicle("POLICE3", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var police4 = new UIMenuItem("Unmarked Police Cruiser", "");
        vehicleSpawnMenu.AddItem(police4);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == police4)
            {
                Vehicle vehicle = World.CreateVehicle("POLICE4", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var policeb = new UIMenuItem("Police Bike", "");
        vehicleSpawnMenu.AddItem(policeb);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == policeb)
            {
                Vehicle vehicle = World.CreateVehicle("POLICEB", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var policeold1 = new UIMenuItem("Snow SUV", "");
        vehicleSpawnMenu.AddItem(policeold1);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == policeold1)
            {
                Vehicle vehicle = World.CreateVehicle("POLICEOLD1", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var policeold2 = new UIMenuItem("Snow Cruiser", "");
        vehicleSpawnMenu.AddItem(policeold2);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == policeold2)
            {
                Vehicle vehicle = World.CreateVehicle("POLICEOLD2", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };

        var policet = new UIMenuItem("Police Transport Van", "");
        vehicleSpawnMenu.AddItem(policet);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == policet)
            {
                Vehicle vehicle = World.CreateVehicle("POLICET", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var polmav = new UIMenuItem("Police Helicopter", "");
        vehicleSpawnMenu.AddItem(polmav);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == polmav)
            {
                // The helicopter uses the same street-based spawn point and the same three mods as
                // the cars.
                Vehicle vehicle = World.CreateVehicle("POLMAV", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var pranger = new UIMenuItem("Park Ranger SUV", "");
        vehicleSpawnMenu.AddItem(pranger);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == pranger)
            {
                Vehicle vehicle = World.CreateVehicle("PRANGER", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var predator = new UIMenuItem("Police Boat", "");
        vehicleSpawnMenu.AddItem(predator);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == predator)
            {
                Vehicle vehicle = World.CreateVehicle("PREDATOR", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var sheriff = new UIMenuItem("Sheriff Cruiser", "");
        vehicleSpawnMenu.AddItem(sheriff);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == sheriff)
            {
                Vehicle vehicle = World.CreateVehicle("SHERIFF", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var sheriff2 = new UIMenuItem("Sheriff SUV", "");
        vehicleSpawnMenu.AddItem(sheriff2);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == sheriff2)
            {
                Vehicle vehicle = World.CreateVehicle("SHERIFF2", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
        var riot = new UIMenuItem("Police Riot Van", "");
        vehicleSpawnMenu.AddItem(riot);
        vehicleSpawnMenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == riot)
            {
                // This is the last spawn entry; it gets the mod kit, the three mods and the driver
                // seat like every other entry.
                Vehicle vehicle = World.CreateVehicle("RIOT", World.GetNextPositionOnStreet(Game.Player.Character.Position.Around(5f)));
                vehicle.InstallModKit();
                vehicle.SetMod(VehicleMod.Armor, 4, true);
                vehicle.SetMod(VehicleMod.Brakes, 4, true);
                vehicle.SetMod(VehicleMod.Engine, 4, true);
                Game.Player.Character.SetIntoVehicle(vehicle, VehicleSeat.Driver);
            }
        };
    }
    public void AddOnVehicleSpawning(UIMenu menu)
    {
        // The ~r~ prefix shows this submenu's entry in the root menu in red.
        UIMenu vehiclesAddon = _menuPool.AddSubMenu(menu, "~r~Add-On Vehicles");
        var sorry = new UIMenuItem("Coming Soon!", "");
        vehiclesAddon.AddItem(sorry);
        vehiclesAddon.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == sorry)
            {
                UI.ShowSubtitle("I am still working on this, I'm sorry... It's difficult to figure out!");
            }
        };
        
    }
    /// <summary>
    /// Adds actions on the vehicle the player is sitting in, plus two list items. Each handler
    /// checks IsInVehicle first, because there is no current vehicle to act on when the player is
    /// on foot. On foot the actions do nothing.
    /// </summary>
    public void VehicleOptions(UIMenu menu)
    {
        UIMenu vehicleoptionsmenu = _menuPool.AddSubMenu(menu, "Vehicle Options");

        var repairvehicle = new UIMenuItem("Repair Vehicle", "");
        vehicleoptionsmenu.AddItem(repairvehicle);
        vehicleoptionsmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == repairvehicle && Game.Player.Character.IsInVehicle())
            {
                // Repair restores the current vehicle from its damage.
                Game.Player.Character.CurrentVehicle.Repair();
            }
        };
        var washvehicle = new UIMenuItem("Wash Vehicle", "");
        vehicleoptionsmenu.AddItem(washvehicle);
        vehicleoptionsmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == washvehicle && Game.Player.Character.IsInVehicle())
            {
                // Wash clears the dirt from the current vehicle.
                Game.Player.Character.CurrentVehicle.Wash();
            }
        };
        var opentrunk = new UIMenuItem("Open Trunk", "");
        vehicleoptionsmenu.AddItem(opentrunk);
        vehicleoptionsmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == opentrunk && Game.Player.Character.IsInVehicle())
            {
                // Only the trunk is opened; the vehicle's other doors keep their state.
                Game.Player.Character.CurrentVehicle.OpenDoor(VehicleDoor.Trunk, false, true);
            }
        };
        var closetrunk = new UIMenuItem("Close Trunk", "~r~Warning: This will repair your vehicle. Code is bugged!");
        vehicleoptionsmenu.AddItem(closetrunk);
        vehicleoptionsmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == closetrunk && Game.Player.Character.IsInVehicle())
            {
                Game.Player.Character.CurrentVehicle.Repair();
            }
        };

        // The values are typed dynamic because this list item takes a List<dynamic>. Position 0 is
        // "Disabled" and position 1 is "Enabled", and the handler below relies on that order.
        var sirenstates = new List<dynamic> { "Disabled", "Enabled" };
        // The last argument is the starting index, so the list shows "Disabled" until it is
        // changed, whatever the vehicle's actual siren state.
        UIMenuListItem sirenstatus = new UIMenuListItem("Siren Status:", sirenstates, 0);
        vehicleoptionsmenu.AddItem(sirenstatus);
        // OnListChange fires when the user scrolls through a list. As with OnItemSelect, every
        // subscribed delegate runs for any list on this menu, so each one checks its own item.
        vehicleoptionsmenu.OnListChange += delegate (UIMenu sender, UIMenuListItem item, int index)
        {
            if (item == sirenstatus)
            {
                // Index 0 silences the siren and index 1 turns the sound back on, matching the
                // list order above. On foot neither branch runs, so nothing changes and no
                // subtitle is shown.
                if (index == 0 && Game.Player.Character.IsInVehicle())
                {
                    Game.Player.Character.CurrentVehicle.IsSirenSilent = true;
                    UI.ShowSubtitle("~r~Siren Disabled");
                }
                else if (index == 1 && Game.Player.Character.IsInVehicle())
                {
                    Game.Player.Character.CurrentVehicle.IsSirenSilent = false;
                    UI.ShowSubtitle("~g~Siren Enabled");
                }
                // This runs outside the vehicle checks, so the label is stored even when no
                // vehicle was changed. For index 1, IndexToItem returns "Enabled", and ToString
                // keeps that text.
                lastSirenEntry = item.IndexToItem(index).ToString();
            }
        };
        // Four colours at indices 0 to 3. The handler maps each index to a System.Drawing colour,
        // and "Blue" at index 3 becomes Color.MediumBlue.
        var paintcolors = new List<dynamic> { "Black", "White", "Gray", "Blue" };
        UIMenuListItem paintvehicle = new UIMenuListItem("Paint Vehicle:", paintcolors, 0);
        vehicleoptionsmenu.AddItem(paintvehicle);
        vehicleoptionsmenu.OnListChange += delegate (UIMenu sender, UIMenuListItem item, int index)
        {
            if (item == paintvehicle)
            {
                // Example: scrolling to index 2 ("Gray") skips the first two branches and sets
                // both the primary and secondary custom colours to Color.Gray, so the vehicle ends
                // up one solid colour.
                if (index == 0)
                {
                    if (Game.Player.Character.IsInVehicle())
                    {
                        Game.Player.Character.CurrentVehicle.CustomPrimaryColor = Color.Black;
                        Game.Player.Character.CurrentVehicle.CustomSecondaryColor = Color.Black;
                    }
                }
                else if (index == 1)
                {
                    if (Game.Player.Character.IsInVehicle())
                    {
                        Game.Player.Character.CurrentVehicle.CustomPrimaryColor = Color.White;
                        Game.Player.Character.CurrentVehicle.CustomSecondaryColor = Color.White;
                    }
                }
                else if (index == 2)
                {
                    if (Game.Player.Character.IsInVehicle())
                    {
                        Game.Player.Character.CurrentVehicle.CustomPrimaryColor = Color.Gray;
                        Game.Player.Character.CurrentVehicle.CustomSecondaryColor = Color.Gray;
                    }
                }
                else if (index == 3)
                {
                    if (Game.Player.Character.IsInVehicle())
                    {
                        // Index 3 is the last branch; any other index would change no colour but
                        // would still update lastPaintEntry below.
                        Game.Player.Character.CurrentVehicle.CustomPrimaryColor = Color.MediumBlue;
                        Game.Player.Character.CurrentVehicle.CustomSecondaryColor = Color.MediumBlue;
                    }
                }
                // As with the siren list, the label is stored even when the player is on foot.
                lastPaintEntry = item.IndexToItem(index).ToString();
            }
        };
    }
    /// <summary>
    /// Adds the issue and refill actions. Each weapon is named by its game string; the GET_HASH_KEY
    /// native turns that string into the game's hash when the handler runs, and the int result is
    /// cast to WeaponHash for Weapons.Give.
    /// </summary>
    public void WeaponMenu(UIMenu menu)
    {
        UIMenu weaponmenu = _menuPool.AddSubMenu(menu, "Weapon Menu");

        var policeweapons = new UIMenuItem("Issue Police Weapons", "");
        weaponmenu.AddItem(policeweapons);
        weaponmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == policeweapons)
            {
                // Ammo counts are 1 for the nightstick and flashlight and 9999 for the other
                // weapons. Both trailing flags are false in both issue handlers.
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_NIGHTSTICK"), 1, false, false);
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_FLASHLIGHT"), 1, false, false);
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_STUNGUN"), 9999, false, false);
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_COMBATPISTOL"), 9999, false, false);
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_PUMPSHOTGUN"), 9999, false, false);
                UI.Notify("~g~You have been issued police weapons!");
            }
        };
        var swatweapons = new UIMenuItem("Issue SWAT Weapons", "");
        weaponmenu.AddItem(swatweapons);
        weaponmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == swatweapons)
            {
                // Gives the same five weapons as the police set, then adds the carbine rifle as a
                // sixth.
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_NIGHTSTICK"), 1, false, false);
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_FLASHLIGHT"), 1, false, false);
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_STUNGUN"), 9999, false, false);
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_COMBATPISTOL"), 9999, false, false);
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_PUMPSHOTGUN"), 9999, false, false);
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_CARBINERIFLE"), 9999, false, false);
                UI.Notify("~g~You have been issued police weapons!");
            }
        };
        //Refill
        var refillpistol = new UIMenuItem("Refill Pistol Ammo", "");
        // Each refill entry calls Give again for one weapon with 9999 ammo, passing true for both
        // trailing flags where the issue handlers pass false. The same call also gives the weapon
        // if the ped does not have it yet.
        weaponmenu.AddItem(refillpistol);
        weaponmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == refillpistol)
            {
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_COMBATPISTOL"), 9999, true, true);
            }
        };
        var refilltaser = new UIMenuItem("Refill Taser Ammo", "");
        weaponmenu.AddItem(refilltaser);
        weaponmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == refilltaser)
            {
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_STUNGUN"), 9999, true, true);
            }
        };
        var refillshotgun = new UIMenuItem("Refill Shotgun Ammo", "");
        weaponmenu.AddItem(refillshotgun);
        weaponmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == refillshotgun)
            {
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_PUMPSHOTGUN"), 9999, true, true);
            }
        };
        var refillrifle = new UIMenuItem("Refill Rifle Ammo", "");
        weaponmenu.AddItem(refillrifle);
        weaponmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == refillrifle)
            {
                Game.Player.Character.Weapons.Give((WeaponHash)Function.Call<int>(Hash.GET_HASH_KEY, "WEAPON_CARBINERIFLE"), 9999, true, true);
            }
        };
    }
    /// <summary>
    /// Each entry assigns one GTA.Weather value to World.Weather. The chosen weather replaces the
    /// current one, and no entry restores the earlier weather.
    /// </summary>
    public void WeatherMenu(UIMenu menu)
    {
        UIMenu weathermenu = _menuPool.AddSubMenu(menu, "Weather Menu");

        var extrasunnyweather = new UIMenuItem("Extra Sunny Weather", "");
        weathermenu.AddItem(extrasunnyweather);
        weathermenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == extrasunnyweather)
            {
                World.Weather = GTA.Weather.ExtraSunny;
            }
        };
        var clearweather = new UIMenuItem("Clear Weather", "");
        weathermenu.AddItem(clearweather);
        weathermenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == clearweather)
            {
                World.Weather = GTA.Weather.Clear;
            }
        };
        var cloudyweather = new UIMenuItem("Cloudy Weather", "");
        weathermenu.AddItem(cloudyweather);
        weathermenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == cloudyweather)
            {
                World.Weather = GTA.Weather.Clouds;
            }
        };
        var smog = new UIMenuItem("Smog", "");
        weathermenu.AddItem(smog);
        weathermenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == smog)
            {
                World.Weather = GTA.Weather.Smog;
            }
        };
        var rain = new UIMenuItem("Raining Weather", "");
        weathermenu.AddItem(rain);
        weathermenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == rain)
            {
                World.Weather = GTA.Weather.Raining;
            }
        };
        var thunderstorm = new UIMenuItem("Thunderstorm", "");
        weathermenu.AddItem(thunderstorm);
        weathermenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == thunderstorm)
            {
                World.Weather = GTA.Weather.ThunderStorm;
            }
        };
    }
    public void WorldMenu(UIMenu menu)
    {
        _menuPool.AddSubMenu(menu, "World Menu");
    }
    /// <summary>
    /// Adds a map blip, a hands-up action and two teleports. Each position is a Vector3 of
    /// world-space x, y and z floats.
    /// </summary>
    public void RebornMenu(UIMenu menu)
    {
        UIMenu rebornmenu = _menuPool.AddSubMenu(menu, "FiveReborn Menu");

        var showstations = new UIMenuItem("Show Custom Map Blips", "This will display blips on the map that normally are not there.");
        rebornmenu.AddItem(showstations);
        rebornmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == showstations)
            {
                // Each selection creates a new blip at this fixed point. Earlier blips are not
                // removed, so choosing the entry twice leaves two blips here.
                Vector3 stationpos = new Vector3(391.4746f, -1637.975f, 29.3153f);
                Blip stationblip = World.CreateBlip(stationpos);
                // Only the sprite is set; the blip's other properties keep whatever values
                // CreateBlip gives them.
                stationblip.Sprite = BlipSprite.TowTruck;
            }
        };
        var handsup = new UIMenuItem("Put Hands Up Action", "Player will put his hands up for 10 seconds");
        rebornmenu.AddItem(handsup);
        rebornmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == handsup)
            {
                // Control is taken away, the task is issued and control is restored once the task's
                // 10 seconds have passed.
                Game.Player.CanControlCharacter = false;
                // The duration is in milliseconds: 10000 is the 10 seconds given in the item
                // description. The task is handed to the ped; this call does not wait for it to
                // finish, so the script waits that long itself.
                Game.Player.Character.Task.HandsUp(10000);
                Wait(10000);
                Game.Player.CanControlCharacter = true;
            }
        };
        var policestation1 = new UIMenuItem("Teleport to Police Station", "Los Santos Downtown Police Station");
        rebornmenu.AddItem(policestation1);
        rebornmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == policestation1)
            {
                // Setting Position moves the player ped to these coordinates in a single step;
                // this handler waits for nothing before or after the move.
                Game.Player.Character.Position = new Vector3(436.491f, -982.172f, 30.699f);
            }
        };
        var noosehq = new UIMenuItem("Teleport to Noose Headquarters", "NOOSE Headquarters near Sandy Shores");
        rebornmenu.AddItem(noosehq);
        rebornmenu.OnItemSelect += delegate (UIMenu sender, UIMenuItem item, int index)
        {
            if (item == noosehq)
            {
                // Only the position changes; the ped's heading stays as it was before the
                // teleport.
                Game.Player.Character.Position = new Vector3(2535.243f, -383.799f, 92.993f);
            }
        };
    }
}
