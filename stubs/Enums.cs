// Stand-in for the game's script host API: the enums the script names, with only the values it
// uses. Model hashes are the lower-case names hashed as Model does. Not the real API.
namespace GTA
{
    public enum VehicleHash : uint
    {
        Ambulance = 0x45D56ADA,
        Annihilator = 0x31F0B376,
        APC = 0x2189D250,
        Barracks = 0xCEEA3F4B,
        Buzzard = 0x2F03547B,
        Buzzard2 = 0x2C75F0DD,
        Cargobob = 0xFCFCB68B,
        Cargobob2 = 0x60A7EA10,
        Cargobob3 = 0x53174EEF,
        Cargobob4 = 0x78BC1A3C,
        Crusader = 0x132D5A1A,
        Frogger = 0x2C634FBD,
        Frogger2 = 0x742E9AC0,
        Hunter = 0xFD707EDE,
        Insurgent = 0x9114EADA,
        Maverick = 0x9D0450CA,
        Police = 0x79FBB0C5,
        Police2 = 0x9F05F101,
        Police3 = 0x71FA16EA,
        PoliceT = 0x1B38E955,
        Polmav = 0x1517D4D9,
        Rhino = 0x2EA68690,
        Riot = 0xB822A1AA,
        Strikeforce = 0x64DE07A1,
    }

    public enum PedHash : uint
    {
        Marine03SMY = 0x72C0CAD2,
    }

    public enum WeaponHash : uint
    {
        CarbineRifle = 1,
        CombatMG,
        Knife,
        MarksmanRifle,
        Pistol,
        SMG,
    }

    public enum VehicleClass
    {
        Cars,
        Emergency,
        Military,
        Helicopters,
        Planes,
    }

    public enum VehicleSeat
    {
        Driver,
        Passenger,
        LeftRear,
        RightRear,
        ExtraSeat1,
        ExtraSeat2,
        ExtraSeat3,
        ExtraSeat4,
        ExtraSeat5,
    }

    public enum VehicleDoor
    {
        FrontLeftDoor,
        FrontRightDoor,
        BackLeftDoor,
        BackRightDoor,
        Hood,
        Trunk,
    }

    public enum VehicleWindow
    {
        FrontLeftWindow,
        FrontRightWindow,
        BackLeftWindow,
        BackRightWindow,
    }

    public enum BlipColor
    {
        White,
        Red,
    }

    public enum Relationship
    {
        Neutral,
        Hate,
    }

    public enum AnimationFlags
    {
        None = 0,
        StayInEndFrame = 2,
        UpperBodyOnly = 16,
    }

    public enum FiringPattern
    {
        Default,
        FullAuto,
        BurstFireHeli,
    }

    public enum ExplosionType
    {
        Train,
    }

    public enum LeaveVehicleFlags
    {
        BailOut,
    }

    public enum Font
    {
        ChaletComprimeCologne,
    }

    /// <summary>The script only imports this name; it reads no value of it.</summary>
    public enum Control
    {
    }
}

namespace GTA.NaturalMotion
{
    /// <summary>The script only imports this namespace; nothing in it is called.</summary>
    public static class Euphoria
    {
    }
}
