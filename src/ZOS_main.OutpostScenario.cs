using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using Control = GTA.Control;

public partial class ZOS_main : Script
{
	/// <summary>
	/// Builds the checkpoint around the street nearest to position. A hidden vehicle finds and
	/// orients the spot, and a hidden prop serves as the local frame for every offset. Each side
	/// then gets up to nine steps along that frame's X axis, each step being a wall with a soldier
	/// or a manned vehicle. A side stops at the first spot whose ground height differs from the
	/// frame prop's by more than 0.5. The vehicle and frame prop are deleted at the end; walls,
	/// soldiers and vehicles stay in the world.
	/// </summary>
	private void CreateRandomScenarioType4(Vector3 position)
	{
		// Create object at scenario position, take player to it.
		Game.Player.ChangeModel(PedHash.Marine03SMY);//The commander
		// Clears the old loadout so the carbine given below is the only weapon. The first true in
		// Give equips it at once.
		Game.Player.Character.Weapons.RemoveAll();
		Game.Player.Character.RandomizeOutfit();
		Game.Player.Character.Weapons.Give(WeaponHash.CarbineRifle, 1000, true, true);
		// This vehicle only locates the spot. PlaceOnNextStreet moves it onto a street, and the
		// frame prop below copies its heading, so both side lines run across that heading.
		Vehicle Truck = World.CreateVehicle(new Model(-956048545), position);
		Truck.PlaceOnNextStreet();
		// Lifts the locator one unit along its own up axis. The frame prop is spawned at this
		// raised point with ground placement requested, so the frame's Z ends up at the ground
		// below it.
		Truck.Position = Truck.GetOffsetInWorldCoords(new Vector3(0f, 0f, 1f));
		// Frozen, hidden and without collision, so the locator neither drifts nor gets in the way
		// while the scene is built. It is deleted at the end of the method.
		Truck.FreezePosition = true;
		Truck.IsVisible = false;
		Truck.HasCollision = false;
				
		//Setup position
		float leftX = -1f;
		// rightX is the right side's offset along the frame's X axis, mirroring leftX for the
		// left. Both start one unit off centre, so the first steps sit at -1 and +1.
		float rightX = 1f;

		//Indicators for a blocked side
		bool leftBlocked = false;
		// Both flags start false, so the first step on each side always runs. A flag only becomes
		// true on a failed height check.
		bool rightBlocked = false;
		
		//Spawn the soruce block
		Prop barrier = World.CreateProp("prop_mb_sandblock_01", Truck.Position, new Vector3(0f, 0f, Truck.Heading), false, true);
		barrier.LodDistance = 800;
		// The frame prop is hidden and has no collision. It exists only so GetOffsetInWorldCoords
		// and its Z give a street-aligned frame and a ground reference for every step. It has to
		// stay alive until both sides are laid out, so it is deleted only after the last right
		// step.
		barrier.IsVisible = false;
		barrier.HasCollision = false;
		// The player starts 2 units ahead of the frame along its heading and faces the same way,
		// so the player's forward is +Y in the frame. Walls placed at YOffset 4 stand 2 units
		// beyond the player's start.
		Game.Player.Character.Position = barrier.GetOffsetInWorldCoords(new Vector3(0, 2f, 0));
		Game.Player.Character.Heading = barrier.Heading;
		
		//Spawn a barrier going to the left.
		if (!leftBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Only a draw of 1 takes the vehicle path below; any other draw lays a wall with a
			// soldier. Both paths set XCover to the same 4 units, so the spacing along the line
			// never depends on the path taken.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				// Branches 2 and 7 both give the fence, so it takes two of the draws. Every branch
				// sets XCover to -4, so the step width does not depend on which wall was picked.
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					// This sandbag is turned 90 degrees and sits on the line itself (YOffset 0),
					// while most other walls stand 4 ahead. That jog is what breaks up the
					// straight row.
					heading = 90f;
					YOffset = 0f;
					XCover = -4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					// This prop is turned 180 degrees and set 6 ahead. Its soldier's -2 offset is
					// taken in the prop's own frame, so he lands about 8 ahead. He also faces back
					// toward the player's start, unlike the soldiers behind the other walls.
					heading = 180f;
					YOffset = 6f;
					XCover = -4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(leftX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				// If the prop fails to spawn, no height check runs and the side stays open. XCover
				// was already set, so the next step still moves 4 units further along.
				if (barrier4 != null)
				{
					// Sets the same draw distance of 800 as the frame prop, so walls far along the
					// line are still drawn.
					barrier4.LodDistance = 800;
					// Adds a random twist of up to 3 degrees either way, so consecutive walls do
					// not line up exactly. It comes before the soldier call, which reads the
					// twisted barrier4.Heading.
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					// This is the height gate for the step. The final true passed to CreateProp
					// asks for ground placement, so the wall's Z follows the terrain here.
					// Anything more than 0.5 above or below the frame prop counts as uneven.
					// Example: with the frame at Z 30.0, a wall landing at 30.6 is deleted and the
					// left side stops, while one at 29.6 passes. Once leftBlocked is set every
					// later left step is skipped, so a side never resumes beyond a dip or rise.
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						leftBlocked = true;
					}
					else
					{
						// The soldier goes 2 units behind the wall in the wall's own frame and
						// faces the same way as the wall. For the walls at YOffset 4 and heading
						// 0, that puts him about 2 ahead of the frame, level with the player's
						// start. For the sandbag turned 90 degrees, the offset shifts him sideways
						// along the row instead.
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				// The vehicle path sets XCover too, so a vehicle step moves the line by the same 4
				// units as a wall step.
				XCover = -4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(leftX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				// The support wall is only a ground probe at (leftX, 0). It never stays as cover;
				// only its ground-placed Z feeds the 0.5 check. The vehicle below spawns at
				// (leftX, -2), two units away from the probed spot, so the ground under the vehicle
				// itself is not tested.
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					leftBlocked = true;
					// Clearing standSoldier skips the vehicle for this step. leftBlocked also
					// stops every later left step.
					standSoldier = false;
				}
				// This delete runs whether or not the check passed, so the probe never remains in
				// the scene.
				SupportWall.Delete();
				if (standSoldier)
				{
					// Picks one of five vehicles to park 2 units behind the line at this leftX. The
					// extra arguments differ per vehicle and are passed to CreateEventVehicle as
					// they stand.
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			leftX += XCover;
		}
		
		//Keep going left.
		if (!leftBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Second left step. It is reached only if the first did not block the side, so leftX
			// is -5 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = -4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = -4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(leftX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					// A failed check here ends the left side after the first step.
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						leftBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = -4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(leftX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				// Same ground probe as the first step, now at leftX -5.
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					leftBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			leftX += XCover;
		}
		
		//Keep going left.
		if (!leftBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Third left step; leftX is -9 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = -4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = -4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(leftX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						leftBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = -4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(leftX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					leftBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			leftX += XCover;
		}
		
		//Keep going left.
		if (!leftBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Fourth left step; leftX is -13 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = -4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = -4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(leftX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						leftBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = -4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(leftX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					leftBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			leftX += XCover;
		}
		
		//Keep going left.
		if (!leftBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Fifth left step; leftX is -17 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = -4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = -4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(leftX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						leftBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = -4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(leftX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					leftBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			leftX += XCover;
		}

		//Keep going left.
		if (!leftBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Sixth left step; leftX is -21 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = -4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = -4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(leftX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						leftBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = -4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(leftX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					leftBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			leftX += XCover;
		}
		
		//Keep going left.
		if (!leftBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Seventh left step; leftX is -25 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = -4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = -4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(leftX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						leftBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = -4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(leftX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					leftBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			leftX += XCover;
		}
		
		//Keep going left.
		if (!leftBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Eighth left step; leftX is -29 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = -4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = -4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(leftX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						leftBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = -4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(leftX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					leftBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			leftX += XCover;
		}
		
		//Keep going left.
		if (!leftBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Ninth and last left step; leftX is -33 here. The -37 it leaves in leftX afterwards is
			// not read again.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = -4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = -4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = -4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(leftX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						leftBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = -4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(leftX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					leftBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(leftX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			leftX += XCover;
		}
		
		//Now lets go right.
		if (!rightBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// First right step. rightBlocked is separate from leftBlocked, so a blocked left side
			// does not stop this one. This side uses rightX as its offset with a +4 step, mirroring
			// the left: offsets 1, 5, 9 and so on up to 33.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					// XCover is +4 on this side, and it is added to rightX rather than leftX.
					XCover = 4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = 4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(rightX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					// Same 0.5 height gate as on the left, against the same frame Z. A failure
					// here sets rightBlocked and ends the right side.
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						rightBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = 4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(rightX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				// Ground probe at (rightX, 0). It is deleted on both paths, as on the left.
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					rightBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						// The right-side vehicles use rightX as the across offset and the same 2
						// units behind the line.
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			rightX += XCover;
		}
		
		//Keep going right.
		if (!rightBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Second right step; rightX is 5 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = 4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = 4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(rightX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						rightBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = 4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(rightX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					rightBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			rightX += XCover;
		}
		
		//Keep going right.
		if (!rightBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Third right step; rightX is 9 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = 4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = 4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(rightX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						rightBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = 4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(rightX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					rightBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			rightX += XCover;
		}
		
		//Keep going right.
		if (!rightBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Fourth right step; rightX is 13 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = 4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = 4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(rightX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						rightBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = 4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(rightX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					rightBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			rightX += XCover;
		}
		
		//Keep going right.
		if (!rightBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Fifth right step; rightX is 17 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = 4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = 4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(rightX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						rightBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = 4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(rightX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					rightBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			rightX += XCover;
		}
		
		//Keep going right.
		if (!rightBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Sixth right step; rightX is 21 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = 4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = 4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(rightX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						rightBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = 4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(rightX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					rightBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			rightX += XCover;
		}
		
		//Keep going right.
		if (!rightBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Seventh right step; rightX is 25 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = 4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = 4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(rightX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						rightBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = 4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(rightX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					rightBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			rightX += XCover;
		}
		
		//Keep going right.
		if (!rightBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Eighth right step; rightX is 29 here.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = 4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = 4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(rightX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						rightBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = 4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(rightX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					rightBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			rightX += XCover;
		}
		
		//Keep going right.
		if (!rightBlocked)
		{
			//Cover distance covered
			float XCover = 0f;
			
			//Chance of a barrier spawning, don't want a straight line.
			int DeathWallChance = GetRandomInt(1, 4);
			// Ninth and last right step; rightX is 33 here. The 37 it leaves in rightX afterwards
			// is not read again.
			if (DeathWallChance != 1)
			{
				//Spawn in death walls, death walls are barriers with a built in enemy cover, designed to make your path to the mission not straight.
				//Now spawn random walls.
				string barrierToSpawn = "";
				float heading = 0f;
				float YOffset = 0f;
				int rand = GetRandomInt(1, 8);
				if (rand == 1)
				{
					barrierToSpawn = "prop_mb_sandblock_02";
					heading = 90f;
					YOffset = 0f;
					XCover = 4f;
				}
				if (rand == 2)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 3)
				{
					barrierToSpawn = "prop_conc_sacks_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 4)
				{
					barrierToSpawn = "prop_mc_conc_barrier_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 5)
				{
					barrierToSpawn = "prop_barrier_wat_03b";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 6)
				{
					barrierToSpawn = "ba_prop_battle_barrier_02a";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 7)
				{
					barrierToSpawn = "xm_prop_base_fence_01";
					heading = 0f;
					YOffset = 4f;
					XCover = 4f;
				}
				if (rand == 8)
				{
					barrierToSpawn = "prop_consight_01b";
					heading = 180f;
					YOffset = 6f;
					XCover = 4f;
				}
				
				//Now lets spawn a barrier, we need one hooman.
				Prop barrier4 = World.CreateProp(barrierToSpawn, barrier.GetOffsetInWorldCoords(new Vector3(rightX, YOffset, 0)), new Vector3(0, 0, barrier.Heading + heading), false, true);
				if (barrier4 != null)
				{
					barrier4.LodDistance = 800;
					barrier4.Heading = barrier4.Heading + Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, -3f, 3f);
					if (barrier4.Position.Z > barrier.Position.Z + 0.5f || barrier4.Position.Z < barrier.Position.Z - 0.5f)
					{
						barrier4.Delete();
						rightBlocked = true;
					}
					else
					{
						CreateSoldier(barrier4.GetOffsetInWorldCoords(new Vector3(0f, -2f, 0f)), barrier4.Heading, WeaponHash.CarbineRifle, true);
					}
				}
			}
			else
			{
				bool standSoldier = true;
				XCover = 4f;
				//Support wall
				Prop SupportWall = World.CreateProp("prop_mb_sandblock_02", barrier.GetOffsetInWorldCoords(new Vector3(rightX, 0, 0)), new Vector3(0, 0, barrier.Heading), false, true);
				if (SupportWall.Position.Z > barrier.Position.Z + 0.5f || SupportWall.Position.Z < barrier.Position.Z - 0.5f)
				{
					SupportWall.Delete();
					rightBlocked = true;
					standSoldier = false;
				}
				SupportWall.Delete();
				if (standSoldier)
				{
					int DeathSoldier = GetRandomInt(1, 5);
					if (DeathSoldier == 1)
					{
						CreateEventVehicle(VehicleHash.Insurgent, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, true, true, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 2)
					{
						CreateEventVehicle(VehicleHash.Barracks, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 3)
					{
						CreateEventVehicle(VehicleHash.Crusader, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 0, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, false, barrier.Heading);
					}
					if (DeathSoldier == 4)
					{
						CreateEventVehicle(VehicleHash.APC, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 2, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
					if (DeathSoldier == 5)
					{
						CreateEventVehicle(VehicleHash.Rhino, barrier.GetOffsetInWorldCoords(new Vector3(rightX, -2f, 0)), false, 1, "s_m_y_marine_03", WeaponHash.CarbineRifle, false, false, 0, true, barrier.Heading);
					}
				}
			}
			//Add the cover distance.
			rightX += XCover;
		}

		//Get rid of the map props.
		barrier.Delete();
		// The locator and frame prop go last because every step reads positions and Z from the
		// frame. Only these two are removed; the walls, soldiers and vehicles placed from them
		// stay.
		Truck.Delete();
	}
}
