// Stand-in for the game's script host API: models and the entities of the in-memory world (peds,
// vehicles, props) with their tasks and weapons, and blips. Not the real API.
using System;
using System.Collections.Generic;
using System.Linq;
using GTA.Math;

namespace GTA
{
    public struct Model : IEquatable<Model>
    {
        static readonly Dictionary<int, string> Names = new Dictionary<int, string>();

        public Model(int hash)
        {
            Hash = hash;
        }

        public Model(string name)
        {
            Hash = HashName(name);
            Names[Hash] = name;
        }

        public int Hash { get; }

        /// <summary>Helicopters and planes by their models; the other models the script names are emergency or military.</summary>
        internal VehicleClass ClassType
        {
            get
            {
                switch ((VehicleHash)Hash)
                {
                    case VehicleHash.Annihilator: case VehicleHash.Buzzard: case VehicleHash.Buzzard2:
                    case VehicleHash.Cargobob: case VehicleHash.Cargobob2: case VehicleHash.Cargobob3: case VehicleHash.Cargobob4:
                    case VehicleHash.Frogger: case VehicleHash.Frogger2: case VehicleHash.Hunter:
                    case VehicleHash.Maverick: case VehicleHash.Polmav:
                        return VehicleClass.Helicopters;
                    case VehicleHash.Strikeforce:
                        return VehicleClass.Planes;
                    case VehicleHash.Ambulance: case VehicleHash.Police: case VehicleHash.Police2: case VehicleHash.Police3:
                    case VehicleHash.PoliceT: case VehicleHash.Riot:
                        return VehicleClass.Emergency;
                    case VehicleHash.APC: case VehicleHash.Barracks: case VehicleHash.Crusader: case VehicleHash.Insurgent: case VehicleHash.Rhino:
                        return VehicleClass.Military;
                    // Any model not listed here is reported as a car in this stub. The game reads
                    // the real class from the model, so boats, bikes and others get their own
                    // classes.
                    default:
                        return VehicleClass.Cars;
                }
            }
        }

        /// <summary>The one-at-a-time hash of the lower-case name.</summary>
        internal static int HashName(string name)
        {
            uint hash = 0;
            foreach (char c in name.ToLowerInvariant())
            {
                hash += c;
                hash += hash << 10;
                hash ^= hash >> 6;
            }
            hash += hash << 3;
            hash ^= hash >> 11;
            hash += hash << 15;
            return unchecked((int)hash);
        }

        public static implicit operator Model(string name) => new Model(name);

        public static implicit operator Model(VehicleHash hash) => new Model(unchecked((int)hash));

        public static implicit operator Model(PedHash hash) => new Model(unchecked((int)hash));

        public static bool operator ==(Model a, Model b) => a.Hash == b.Hash;

        public static bool operator !=(Model a, Model b) => a.Hash != b.Hash;

        public bool Equals(Model other) => Hash == other.Hash;

        public override bool Equals(object obj) => obj is Model && Equals((Model)obj);

        public override int GetHashCode() => Hash;

        public override string ToString()
        {
            string name;
            if (Names.TryGetValue(Hash, out name))
                return name;
            if (Enum.IsDefined(typeof(VehicleHash), unchecked((uint)Hash)))
                return ((VehicleHash)Hash).ToString();
            return Hash.ToString();
        }
    }

    public abstract class Entity
    {
        Vector3 position;
        Vector3 rotation;
        int health;
        Entity attachedTo;
        Vector3 attachOffset;
        Vector3 attachRotation;

        protected Entity(Model model, Vector3 position, Vector3 rotation, int maxHealth)
        {
            Model = model;
            this.position = position;
            this.rotation = rotation;
            MaxHealth = health = maxHealth;
            World.Entities.Add(this);
        }

        public Model Model { get; internal set; }
        bool exists = true;
        /// <summary>False once the script released it to the game.</summary>
        public bool IsPersistent { get; private set; } = true;
        public int MaxHealth { get; set; }
        public bool IsInvincible { get; set; }
        public int LodDistance { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool HasCollision { get; set; } = true;
        public bool FreezePosition { get; set; }

        /// <summary>An attached entity sits at its offset from the entity it hangs on.</summary>
        public virtual Vector3 Position
        {
            get { return attachedTo != null ? attachedTo.GetOffsetInWorldCoords(attachOffset) : position; }
            set { position = value; }
        }

        public virtual Vector3 Rotation
        {
            get { return attachedTo != null ? attachedTo.Rotation + attachRotation : rotation; }
            set { rotation = value; }
        }

        public float Heading
        {
            get { return ((Rotation.Z % 360f) + 360f) % 360f; }
            set { Rotation = new Vector3(Rotation.X, Rotation.Y, value); }
        }

        /// <summary>Never above the maximum; a deleted entity has none.</summary>
        public int Health
        {
            get { return exists ? health : 0; }
            set { health = System.Math.Min(value, MaxHealth); }
        }

        public bool IsDead => Health <= 0;

        /// <summary>The offset turned by the heading (counter-clockwise, 0 faces +Y) and added to the position.</summary>
        public Vector3 GetOffsetInWorldCoords(Vector3 offset)
        {
            double radians = Heading * System.Math.PI / 180.0;
            float cos = (float)System.Math.Cos(radians), sin = (float)System.Math.Sin(radians);
            return Position + new Vector3(offset.X * cos - offset.Y * sin, offset.X * sin + offset.Y * cos, offset.Z);
        }

        /// <summary>
        /// The bone index is ignored, so every attachment is measured from the entity's origin. The
        /// real call attaches to the given bone.
        /// </summary>
        public void AttachTo(Entity entity, int boneIndex, Vector3 position, Vector3 rotation)
        {
            attachedTo = entity;
            attachOffset = position;
            attachRotation = rotation;
        }

        public void Detach()
        {
            if (attachedTo == null)
                return;
            position = Position;
            rotation = Rotation;
            attachedTo = null;
        }

        public bool IsAttached() => attachedTo != null;

        /// <summary>False once deleted.</summary>
        public bool Exists() => exists;

        public virtual void Delete()
        {
            foreach (Entity entity in World.Entities.Where(e => e.attachedTo == this).ToList())
                entity.Detach();
            exists = false;
            World.Entities.Remove(this);
        }

        public void MarkAsNoLongerNeeded()
        {
            IsPersistent = false;
        }
    }

    public sealed class Ped : Entity
    {
        Vector3? goal;
        float pace;

        internal Ped(Model model, Vector3 position, float heading) : base(model, position, new Vector3(0f, 0f, heading), 200)
        {
            Task = new Tasks(this);
            Weapons = new WeaponCollection();
        }

        public Tasks Task { get; }
        public WeaponCollection Weapons { get; }
        public Vehicle CurrentVehicle { get; internal set; }
        public int RelationshipGroup { get; set; }
        /// <summary>
        /// Every ped counts as human in this stub. The real property asks the game, which gives
        /// false for animals.
        /// </summary>
        public bool IsHuman => true;
        public bool IsPlayer => this == Game.Player.Character;
        /// <summary>The last animation played, as dictionary/name.</summary>
        public string Animation { get; internal set; }
        internal Vehicle DrivingVehicle { get; private set; }
        internal Vector3? DriveTarget { get; private set; }
        internal float DriveSpeed { get; private set; }
        internal float DriveRadius { get; private set; }
        public bool CanWrithe { get; set; } = true;
        public bool CanRagdoll { get; set; } = true;
        public bool CanSufferCriticalHits { get; set; } = true;
        public bool BlockPermanentEvents { get; set; }
        public bool NeverLeavesGroup { get; set; }
        public bool CanSwitchWeapons { get; set; }
        public bool AlwaysKeepTask { get; set; }
        public int Money { get; set; }
        public int Accuracy { get; set; }
        public FiringPattern FiringPattern { get; set; }
        public float WetnessHeight { get; set; }
        /// <summary>The outfit variation, changed at random.</summary>
        public int Outfit { get; private set; }

        /// <summary>A seated ped is where his vehicle is; setting his position takes him out of it.</summary>
        public override Vector3 Position
        {
            get { return CurrentVehicle != null ? CurrentVehicle.Position : base.Position; }
            set
            {
                CurrentVehicle?.Unseat(this);
                base.Position = value;
            }
        }

        public override Vector3 Rotation
        {
            get { return CurrentVehicle != null ? CurrentVehicle.Rotation : base.Rotation; }
            set { base.Rotation = value; }
        }

        public void Kill()
        {
            Health = 0;
        }

        public void RandomizeOutfit()
        {
            // Only a random number is stored in this stub. The real call gives the ped random
            // clothing and body variations.
            Outfit = Host.Random.Next(1, 100);
        }

        /// <summary>The player's own ped can't be deleted.</summary>
        public override void Delete()
        {
            if (IsPlayer)
                return;
            CurrentVehicle?.Unseat(this);
            base.Delete();
        }

        internal void MoveTo(Vector3 position, float metresPerSecond)
        {
            Stop();
            goal = position;
            pace = metresPerSecond;
        }

        internal void Drive(Vehicle vehicle, Vector3? target, float speed, float radius)
        {
            Stop();
            DrivingVehicle = vehicle;
            DriveTarget = target;
            DriveSpeed = speed;
            DriveRadius = radius;
        }

        internal void Stop()
        {
            goal = null;
            DrivingVehicle = null;
        }

        /// <summary>Walks or runs on the ground toward the goal, facing it.</summary>
        internal void Step(float seconds)
        {
            if (goal == null || IsDead || CurrentVehicle != null || IsAttached())
                return;
            Vector3 way = new Vector3(goal.Value.X - Position.X, goal.Value.Y - Position.Y, 0f);
            float distance = way.Length(), step = pace * seconds;
            Vector3 next = distance <= step ? goal.Value : Position + way * (step / distance);
            next.Z = World.GetGroundHeight(next);
            if (distance > 0f)
                Heading = way.ToHeading();
            base.Position = next;
            if (distance <= step)
                goal = null;
        }
    }

    public sealed class Vehicle : Entity
    {
        readonly Dictionary<VehicleSeat, Ped> seats = new Dictionary<VehicleSeat, Ped>();

        internal Vehicle(Model model, Vector3 position, float heading) : base(model, position, new Vector3(0f, 0f, heading), 1000)
        {
        }

        public VehicleClass ClassType => Model.ClassType;
        public float EngineHealth { get; set; } = 1000f;
        public float BodyHealth { get; set; } = 1000f;
        public float Speed { get; set; }
        public float MaxSpeed { get; set; } = 100f;
        public bool EngineRunning { get; set; }
        public bool SirenActive { get; set; }
        public HashSet<VehicleDoor> OpenDoors { get; } = new HashSet<VehicleDoor>();
        public HashSet<VehicleWindow> SmashedWindows { get; } = new HashSet<VehicleWindow>();
        public float HeightAboveGround => Position.Z - World.GetGroundHeight(Position);
        public Ped Driver => GetPedOnSeat(VehicleSeat.Driver);
        public Ped[] Occupants => seats.Values.ToArray();

        public Ped GetPedOnSeat(VehicleSeat seat)
        {
            Ped ped;
            return seats.TryGetValue(seat, out ped) ? ped : null;
        }

        public Ped CreatePedOnSeat(VehicleSeat seat, Model model)
        {
            Ped ped = new Ped(model, Position, Heading);
            Seat(ped, seat);
            return ped;
        }

        public void OpenDoor(VehicleDoor door, bool loose, bool instantly)
        {
            // The loose and instantly arguments are ignored in this stub; the door is only
            // recorded as open.
            OpenDoors.Add(door);
        }

        public void SmashWindow(VehicleWindow window)
        {
            SmashedWindows.Add(window);
        }

        public void PlaceOnNextStreet()
        {
            Position = World.GetNextPositionOnStreet(Position);
        }

        /// <summary>Occupants are put out beside a deleted vehicle.</summary>
        public override void Delete()
        {
            foreach (Ped ped in Occupants)
                Unseat(ped);
            base.Delete();
        }

        internal void Seat(Ped ped, VehicleSeat seat)
        {
            // An occupied seat makes this return silently, so the warped ped stays where he was.
            if (GetPedOnSeat(seat) != null)
                return;
            ped.CurrentVehicle?.Unseat(ped);
            seats[seat] = ped;
            ped.CurrentVehicle = this;
        }

        /// <summary>The ped steps out two metres to the vehicle's left, on the ground.</summary>
        internal void Unseat(Ped ped)
        {
            foreach (VehicleSeat seat in seats.Where(s => s.Value == ped).Select(s => s.Key).ToList())
                seats.Remove(seat);
            ped.CurrentVehicle = null;
            Vector3 outside = GetOffsetInWorldCoords(new Vector3(-2f, 0f, 0f));
            outside.Z = World.GetGroundHeight(outside);
            ped.Position = outside;
        }

        /// <summary>A vehicle moves only while its driver drives it: straight ahead when cruising, or to a target.</summary>
        internal void Step(float seconds)
        {
            Ped driver = Driver;
            if (driver == null || driver.DrivingVehicle != this || driver.IsDead || FreezePosition)
            {
                Speed = 0f;
                return;
            }
            Speed = System.Math.Min(driver.DriveSpeed, MaxSpeed);
            if (driver.DriveTarget != null)
            {
                Vector3 way = driver.DriveTarget.Value - Position;
                way.Z = 0f;
                if (way.Length() <= driver.DriveRadius)
                {
                    driver.Stop();
                    Speed = 0f;
                    return;
                }
                Heading = way.ToHeading();
            }
            Position = GetOffsetInWorldCoords(new Vector3(0f, Speed * seconds, 0f));
        }
    }

    public sealed class Prop : Entity
    {
        internal Prop(Model model, Vector3 position, Vector3 rotation) : base(model, position, rotation, 1000)
        {
        }
    }

    public sealed class Blip
    {
        internal Blip(Vector3 position, float radius)
        {
            Position = position;
            Scale = radius;
        }

        public Vector3 Position { get; }
        public float Scale { get; set; }
        public int Alpha { get; set; } = 255;
        public BlipColor Color { get; set; }

        public void Remove()
        {
            World.Blips.Remove(this);
        }
    }

    public sealed class Tasks
    {
        readonly Ped ped;

        internal Tasks(Ped ped)
        {
            this.ped = ped;
        }

        public void GoTo(Vector3 position)
        {
            ped.MoveTo(position, Host.WalkingPace);
        }

        public void RunTo(Vector3 position)
        {
            ped.MoveTo(position, Host.RunningPace);
        }

        public void PlayAnimation(string animationDictionary, string animationName, float speed, int duration, AnimationFlags flags)
        {
            // Only the dictionary and name are recorded, and speed, duration and flags are
            // ignored. In ScriptHookVDotNet the ped actually plays the clip with that timing and
            // those flags.
            ped.Animation = animationDictionary + "/" + animationName;
        }

        public void Jump()
        {
            ped.Animation = "jump";
        }

        public void LeaveVehicle(LeaveVehicleFlags flags)
        {
            ped.CurrentVehicle?.Unseat(ped);
        }

        public void CruiseWithVehicle(Vehicle vehicle, float speed, int drivingStyle)
        {
            ped.Drive(vehicle, null, speed, 0f);
        }

        public void DriveTo(Vehicle vehicle, Vector3 position, float radius, float speed, int drivingStyle)
        {
            ped.Drive(vehicle, position, speed, radius);
        }

        public void Wait(int duration)
        {
            // The duration is ignored here and the ped's movement is cleared without any time
            // limit. In ScriptHookVDotNet the ped pauses only for the given milliseconds.
            ped.Stop();
        }

        public void GuardCurrentPosition()
        {
            ped.Stop();
        }

        public void WarpIntoVehicle(Vehicle vehicle, VehicleSeat seat)
        {
            vehicle.Seat(ped, seat);
        }
    }

    public sealed class WeaponCollection
    {
        readonly Dictionary<WeaponHash, int> ammo = new Dictionary<WeaponHash, int>();

        public void Give(WeaponHash weapon, int ammoCount, bool equipNow, bool isAmmoLoaded)
        {
            // The equipNow and isAmmoLoaded arguments are ignored, so nothing is put in the ped's
            // hands. The real call can equip the weapon at once.
            ammo[weapon] = ammoCount;
        }

        public void RemoveAll()
        {
            ammo.Clear();
        }

        public bool HasWeapon(WeaponHash weapon) => ammo.ContainsKey(weapon);

        public override string ToString() => string.Join(", ", ammo.Keys);
    }
}
