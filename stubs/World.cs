// Stand-in for the game's script host API: the world. A small in-memory one: a flat ground unless
// told otherwise, streets on a square grid, entities with positions, relationship groups, blips and
// explosions. Not the real API.
using System;
using System.Collections.Generic;
using System.Linq;
using GTA.Math;

namespace GTA
{
    public static class World
    {
        /// <summary>Streets run along every line X or Y equal to a multiple of this many metres.</summary>
        public const float StreetSpacing = 50f;

        internal static readonly List<Entity> Entities = new List<Entity>();
        internal static readonly List<Blip> Blips = new List<Blip>();
        internal static readonly Dictionary<Tuple<int, int>, Relationship> Relationships = new Dictionary<Tuple<int, int>, Relationship>();

        public static int AddRelationshipGroup(string name) => Model.HashName(name);

        public static void SetRelationshipBetweenGroups(Relationship relationship, int group, int otherGroup)
        {
            Relationships[Tuple.Create(group, otherGroup)] = relationship;
        }

        public static Ped CreatePed(Model model, Vector3 position, float heading = 0f) => new Ped(model, position, heading);

        public static Ped CreateRandomPed(Vector3 position) => new Ped("ambient_ped", position, 0f);

        public static Vehicle CreateVehicle(Model model, Vector3 position, float heading = 0f) => new Vehicle(model, position, heading);

        public static Prop CreateProp(Model model, Vector3 position, bool dynamic, bool placeOnGround)
        {
            return CreateProp(model, position, Vector3.Zero, dynamic, placeOnGround);
        }

        public static Prop CreateProp(Model model, Vector3 position, Vector3 rotation, bool dynamic, bool placeOnGround)
        {
            if (placeOnGround)
                position.Z = GetGroundHeight(position);
            return new Prop(model, position, rotation);
        }

        public static Blip CreateBlip(Vector3 position, float radius)
        {
            Blip blip = new Blip(position, radius);
            Blips.Add(blip);
            return blip;
        }

        public static Ped[] GetAllPeds() => Entities.OfType<Ped>().ToArray();

        public static Vehicle[] GetAllVehicles() => Entities.OfType<Vehicle>().ToArray();

        public static Prop[] GetAllProps() => Entities.OfType<Prop>().ToArray();

        public static Ped[] GetNearbyPeds(Vector3 position, float radius) => GetAllPeds().Where(p => p.Position.DistanceTo(position) <= radius).ToArray();

        public static Vehicle[] GetNearbyVehicles(Vector3 position, float radius) => GetAllVehicles().Where(v => v.Position.DistanceTo(position) <= radius).ToArray();

        public static float GetGroundHeight(Vector2 position) => Host.GroundHeight(position.X, position.Y);

        public static float GetGroundHeight(Vector3 position) => Host.GroundHeight(position.X, position.Y);

        /// <summary>The nearest point of the street grid, on the ground.</summary>
        public static Vector3 GetNextPositionOnStreet(Vector3 position)
        {
            float streetX = (float)System.Math.Round(position.X / StreetSpacing) * StreetSpacing;
            float streetY = (float)System.Math.Round(position.Y / StreetSpacing) * StreetSpacing;
            Vector3 street = System.Math.Abs(streetX - position.X) <= System.Math.Abs(streetY - position.Y)
                ? new Vector3(streetX, position.Y, 0f)
                : new Vector3(position.X, streetY, 0f);
            street.Z = GetGroundHeight(street);
            return street;
        }

        /// <summary>Kills the peds and wrecks the vehicles within the radius.</summary>
        public static void AddExplosion(Vector3 position, ExplosionType type, float radius, float cameraShake)
        {
            Host.Explosions.Add(position);
            foreach (Entity entity in Entities.Where(e => e.Position.DistanceTo(position) <= radius).ToList())
            {
                if (entity is Ped && !entity.IsInvincible)
                    ((Ped)entity).Kill();
                if (entity is Vehicle)
                    ((Vehicle)entity).EngineHealth = ((Vehicle)entity).BodyHealth = 0f;
            }
        }

        /// <summary>Moves walking and running peds toward their goals, and driven vehicles along their routes.</summary>
        internal static void Step(int milliseconds)
        {
            float seconds = milliseconds / 1000f;
            foreach (Ped ped in GetAllPeds())
                ped.Step(seconds);
            foreach (Vehicle vehicle in GetAllVehicles())
                vehicle.Step(seconds);
        }
    }
}
