/*
 * Gives special zombies per-tick behaviour from OnTick methods on the owning script's Tick. A
 * speeder wrecks and shoves nearby vehicles and kills nearby peds outside zombieGroup, with a
 * short cooldown after each hit. A kamikaze dies when such a ped comes within 5 m, then explodes.
 * Each handler removes its own delegate from Tick once its zombie is gone or dead.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Linq;
using System.Windows.Forms;
using Control = GTA.Control;

public partial class ZOS_main : Script
{
	private sealed partial class SpeederZombieHandler
	{
		internal void OnTick(object sender, EventArgs e)
		{
			// interval is a game time in milliseconds; it only moves forward after a hit, so a
			// tick with no hit lets the next tick attack again.
			if (interval < Game.GameTime)
			{
				bool hit = false;
				Vehicle[] vehicles = World.GetNearbyVehicles(special.zombie.Position, 5f);
				if (vehicles.Count() >= 1)
				{
					foreach (Vehicle vehicle in vehicles)
					{
						if (vehicle != null)
						{
							vehicle.EngineHealth = 0f;
							vehicle.BodyHealth = 0f;
							vehicle.Speed += 1f;
							// Each tick a vehicle stays within range, its Y rotation drops by
							// GetRandomInt(2, 7) and its Z rotation rises by 1.
							vehicle.Rotation = new Vector3(vehicle.Rotation.X, vehicle.Rotation.Y - special.script.GetRandomInt(2, 7), vehicle.Rotation.Z + 1f);
							special.zombie.Task.PlayAnimation("melee@unarmed@streamed_core", "running_shove", 1f, 3000, AnimationFlags.None);
							hit = true;
						}
					}
				}
				Ped[] peds = World.GetNearbyPeds(special.zombie.Position, 4f);
				if (peds.Count() >= 2)
				{
					foreach (Ped ped in peds)
					{
						if (ped != null && ped != special.zombie && ped.RelationshipGroup != zombieGroup && !ped.IsInvincible)
						{
							ped.Kill();
							special.zombie.Task.Jump();
							special.zombie.Task.PlayAnimation("melee@unarmed@streamed_core", "running_shove", 1f, 3000, AnimationFlags.None);
							hit = true;
						}
					}
				}
				if (hit)
				{
					// For example, a hit at GameTime 10000 blocks attacks until after 10050.
					interval = Game.GameTime + 50;
				}
			}
			if (special.zombie == null || !special.zombie.Exists())
			{
				special.script.Tick -= handler;
			}
			else if (special.zombie != null && special.zombie.IsDead)
			{
				// Dead and missing zombies both end the handler.
				special.script.Tick -= handler;
			}
		}
	}
	private sealed class KamikazeZombieHandler
	{
		public EventHandler handler;
		public SpecialZombie special;
		internal void OnTick(object sender, EventArgs e)
		{
			Ped[] peds = World.GetNearbyPeds(special.zombie.Position, 5f);
			if (peds.Count() >= 2)
			{
				foreach (Ped ped in peds)
				{
					if (ped != null && ped != special.zombie && ped.RelationshipGroup != zombieGroup)
					{
						// Any one qualifying ped is enough; the explosion comes from the death
						// branch below.
						special.zombie.Kill();
					}
				}
			}
			if (special.zombie == null || !special.zombie.Exists())
			{
				special.script.Tick -= handler;
			}
			else if (special.zombie != null && special.zombie.IsDead)
			{
				// The explosion runs on the first tick that finds the zombie dead, whatever killed
				// it.
				World.AddExplosion(special.zombie.Position, ExplosionType.Train, 3f, 1f);
				special.script.Tick -= handler;
			}
		}
	}
	private sealed partial class SpeederZombieHandler
	{
		public long interval;
		/// <summary>
		/// handler holds the delegate added to Tick, so OnTick can remove exactly that delegate.
		/// </summary>
		public EventHandler handler;
		public SpecialZombie special;
	}
	private sealed class SpecialZombie
	{
		public Ped zombie;
		public ZOS_main script;
	}
}
