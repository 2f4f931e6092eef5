using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Linq;
using System.Windows.Forms;
using Control = GTA.Control;

public partial class ZOS_main : Script
{
	private sealed partial class f
	{
		/// <summary>
		/// Per-tick handler for a special zombie: wrecks and pushes vehicles within 5 units and
		/// kills non-zombie peds within 4, then unhooks itself once the zombie is gone or dead.
		/// </summary>
		internal void n(object sender, EventArgs e)
		{
			if (interval < Game.GameTime)
			{
				bool hit = false;
				Vehicle[] vehicles = World.GetNearbyVehicles(m.zombie.Position, 5f);
				Ped[] peds;
				if (vehicles.Count() >= 1)
				{
					foreach (Vehicle vehicle in vehicles)
					{
						if (vehicle != null)
						{
							vehicle.EngineHealth = 0f;
							vehicle.BodyHealth = 0f;
							vehicle.Speed += 1f;
							vehicle.Rotation = new Vector3(vehicle.Rotation.X, vehicle.Rotation.Y - m.l.GetRandomInt(2, 7), vehicle.Rotation.Z + 1f);
							m.zombie.Task.PlayAnimation("melee@unarmed@streamed_core", "running_shove", 1f, 3000, AnimationFlags.None);
							hit = true;
						}
					}
				}
				peds = World.GetNearbyPeds(m.zombie.Position, 4f);
				// The zombie itself is among the nearby peds, so at least two are needed before
				// anyone else can be hit.
				if (peds.Count() >= 2)
				{
					foreach (Ped ped in peds)
					{
						if (ped != null && ped != m.zombie && ped.RelationshipGroup != zombieGroup && !ped.IsInvincible)
						{
							ped.Kill();
							m.zombie.Task.Jump();
							m.zombie.Task.PlayAnimation("melee@unarmed@streamed_core", "running_shove", 1f, 3000, AnimationFlags.None);
							hit = true;
						}
					}
				}
				if (hit)
				{
					// The 50 ms cooldown starts only after a hit, so an idle zombie checks again
					// on the next tick.
					interval = Game.GameTime + 50;
				}
			}
			if (m.zombie == null || !m.zombie.Exists())
			{
				m.l.Tick -= handler;
			}
			else if (m.zombie != null && m.zombie.IsDead)
			{
				m.l.Tick -= handler;
			}
		}
	}
	private sealed class g
	{
		public EventHandler handler;
		public d o;
		internal void p(object sender, EventArgs e)
		{
			Ped[] peds = World.GetNearbyPeds(o.zombie.Position, 5f);
			// Two or more, since the zombie counts itself; any nearby non-zombie makes it kill
			// itself.
			if (peds.Count() >= 2)
			{
				foreach (Ped ped in peds)
				{
					if (ped != null && ped != o.zombie && ped.RelationshipGroup != zombieGroup)
					{
						o.zombie.Kill();
					}
				}
			}
			if (o.zombie == null || !o.zombie.Exists())
			{
				o.l.Tick -= handler;
			}
			else if (o.zombie != null && o.zombie.IsDead)
			{
				World.AddExplosion(o.zombie.Position, ExplosionType.Train, 3f, 1f);
				o.l.Tick -= handler;
			}
		}
	}
	private sealed partial class f
	{
		public long interval;
		public EventHandler handler;
		public d m;
	}
	private sealed class d
	{
		public Ped zombie;
		public ZOS_main l;
	}
}
