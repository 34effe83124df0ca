// A plain stand-in for the game and ScriptHookVDotNet, which are not on this machine. It holds only the
// members that src/PoliceMenuV.cs and the NativeUI replacement call, as plain state that the host
// program (Host.cs) changes and prints.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GTA.Math;

namespace GTA
{
    /// <summary>
    /// A script the host creates; the host raises its events.
    /// </summary>
    public abstract class Script
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;

        internal void RaiseKeyDown(Keys key)
        {
            KeyDown?.Invoke(this, new KeyEventArgs(key));
        }

        internal void RaiseTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The script pauses while the game goes on: the host prints the state it waits in.
        /// </summary>
        public static void Wait(int ms)
        {
            Console.WriteLine("Waiting " + ms + " ms. " + Host.State());
        }
    }

    public static class Game
    {
        /// <summary>
        /// The key of the tick now running, Keys.None between ticks.
        /// </summary>
        internal static Keys PressedKey;

        public static Player Player { get; internal set; }

        public static bool IsKeyPressed(Keys key)
        {
            return key == PressedKey;
        }
    }

    public class Player
    {
        public Ped Character { get; private set; } = new Ped("PLAYER_ZERO");
        public int WantedLevel { get; set; }
        public bool CanControlCharacter { get; set; } = true;

        /// <summary>
        /// The player becomes a new ped of that model at the same place.
        /// </summary>
        public void ChangeModel(Model model)
        {
            Character = new Ped(model) { Position = Character.Position };
        }
    }

    public struct Model
    {
        public string Name;

        public static implicit operator Model(string name)
        {
            return new Model { Name = name };
        }
    }

    public class Ped
    {
        internal Ped(Model model)
        {
            Model = model;
        }

        public Model Model { get; }
        public int Health { get; set; } = 100;
        public int Armor { get; set; }
        public Vector3 Position { get; set; }
        public bool IsBloody { get; set; }
        public Vehicle CurrentVehicle { get; private set; }
        public PedWeapons Weapons { get; } = new PedWeapons();
        public PedTask Task { get; } = new PedTask();

        public void ClearBloodDamage()
        {
            IsBloody = false;
        }

        public bool IsInVehicle()
        {
            return CurrentVehicle != null;
        }

        public void SetIntoVehicle(Vehicle vehicle, VehicleSeat seat)
        {
            CurrentVehicle = vehicle;
            Position = vehicle.Position;
        }
    }

    /// <summary>
    /// The weapons a ped holds, each with its ammo, and the one in hand.
    /// </summary>
    public class PedWeapons
    {
        public Dictionary<WeaponHash, int> Ammo { get; } = new Dictionary<WeaponHash, int>();
        public WeaponHash? InHand { get; private set; }

        public void Give(WeaponHash weapon, int ammo, bool equipNow, bool isAmmoLoaded)
        {
            Ammo[weapon] = ammo;
            if (equipNow)
                InHand = weapon;
        }
    }

    /// <summary>
    /// The ped's current task and its duration in milliseconds.
    /// </summary>
    public class PedTask
    {
        public string Name { get; private set; } = "none";
        public int Duration { get; private set; }

        public void HandsUp(int duration)
        {
            Name = "HandsUp";
            Duration = duration;
        }
    }

    public class Vehicle
    {
        internal Vehicle(Model model, Vector3 position)
        {
            Model = model;
            Position = position;
        }

        public Model Model { get; }
        public Vector3 Position { get; }
        public Dictionary<VehicleMod, int> Mods { get; } = new Dictionary<VehicleMod, int>();
        public HashSet<VehicleDoor> OpenDoors { get; } = new HashSet<VehicleDoor>();
        public bool IsSirenSilent { get; set; }
        public Color CustomPrimaryColor { get; set; }
        public Color CustomSecondaryColor { get; set; }
        public bool IsDirty { get; set; }
        public bool IsDamaged { get; set; }
        bool hasModKit;

        public void InstallModKit()
        {
            hasModKit = true;
        }

        /// <summary>
        /// As in the game, a mod takes effect only once the vehicle has a mod kit.
        /// </summary>
        public void SetMod(VehicleMod mod, int index, bool variations)
        {
            if (hasModKit)
                Mods[mod] = index;
        }

        /// <summary>
        /// Takes the damage away and shuts every door.
        /// </summary>
        public void Repair()
        {
            IsDamaged = false;
            OpenDoors.Clear();
        }

        public void Wash()
        {
            IsDirty = false;
        }

        public void OpenDoor(VehicleDoor door, bool loose, bool instantly)
        {
            OpenDoors.Add(door);
        }
    }

    public class Blip
    {
        public Vector3 Position { get; internal set; }
        public BlipSprite Sprite { get; set; }
    }

    public static class World
    {
        public static Weather Weather { get; set; }
        public static List<Blip> Blips { get; } = new List<Blip>();

        public static Vehicle CreateVehicle(Model model, Vector3 position)
        {
            return new Vehicle(model, position);
        }

        /// <summary>
        /// There is no street map here: the point itself.
        /// </summary>
        public static Vector3 GetNextPositionOnStreet(Vector3 position)
        {
            return position;
        }

        public static Blip CreateBlip(Vector3 position)
        {
            Blip blip = new Blip { Position = position };
            Blips.Add(blip);
            return blip;
        }
    }

    public static class UI
    {
        public static void ShowSubtitle(string text)
        {
            Console.WriteLine("Subtitle: " + text);
        }

        public static void Notify(string text)
        {
            Console.WriteLine("Notification: " + text);
        }
    }

    public enum VehicleMod { Armor, Brakes, Engine }
    public enum VehicleSeat { Driver }
    public enum VehicleDoor { Trunk }
    /// <summary>
    /// 0 is the plain sprite that a new blip has.
    /// </summary>
    public enum BlipSprite { TowTruck = 1 }
    public enum Weather { ExtraSunny, Clear, Clouds, Smog, Raining, ThunderStorm }
    /// <summary>
    /// The game's hashes of the weapon names.
    /// </summary>
    public enum WeaponHash : uint { }
}

namespace GTA.Math
{
    public struct Vector3
    {
        static readonly Random random = new Random();

        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// A point that far away in a random direction on the ground plane.
        /// </summary>
        public Vector3 Around(float distance)
        {
            double angle = random.NextDouble() * 2 * System.Math.PI;
            return new Vector3(X + distance * (float)System.Math.Cos(angle), Y + distance * (float)System.Math.Sin(angle), Z);
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"({X:0.####}, {Y:0.####}, {Z:0.####})");
        }
    }
}

namespace GTA.Native
{
    public enum Hash { GET_HASH_KEY }

    public static class Function
    {
        /// <summary>
        /// GET_HASH_KEY: the game's hash of a name, Jenkins' one-at-a-time hash of the lower-cased string.
        /// </summary>
        public static T Call<T>(Hash hash, params object[] arguments)
        {
            uint key = 0;
            foreach (char c in arguments[0].ToString().ToLowerInvariant())
            {
                key += c;
                key += key << 10;
                key ^= key >> 6;
            }
            key += key << 3;
            key ^= key >> 11;
            key += key << 15;
            return (T)(object)unchecked((int)key);
        }
    }
}
