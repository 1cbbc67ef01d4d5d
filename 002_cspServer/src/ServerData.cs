/// <summary>
/// Plain data records with public fields, grouped under an empty ServerData base class. Most
/// wrapper subclasses expose one field named data that holds a single record or an array of
/// records, while CoinData and UserGunData carry their values directly.
/// </summary>
public class SessionData
{
	public string sessionid;
}

public class ServerSession : ServerData
{
	public SessionData data;
}

public class WeaponItemData
{
	public int id;
	public string name;
	public string icon;
	public int price;
	public int rateoffire;
	public int damage;
	public int accuracy;
	public int weaponrange;
	public int mobility;
	public int magazine;
	public int reloadspeed;
	public int requirement;
	public int type;
}

public class WeaponShop : ServerData { public WeaponItemData[] data; }

public class WeaponUpgrade
{
	public int id;
	public int rofmod;
	public int dmgmod;
	public int accmod;
	public int rngmod;
	public int mobmod;
	public int magmod;
	public int rldspdmod;
	public int level;
	public int type;
	public int price;
}

public class WeaponUpgradeBlob : ServerData { public WeaponUpgrade[] data; }

/// <summary>
/// Unlike the other record types, UserGunData itself derives from ServerData, so it can be used on
/// its own or as an element of UserGunList.
/// </summary>
public class UserGunData: ServerData
{
	public int gid;
	public int rateoffire;
	public int damage;
	public int accuracy;
	public int range;
	public int mobility;
	public int magazine;
	public int reloadspeed;
	public int ulevel;
	public int type;
}
public class UserGunList: ServerData { public UserGunData[] data; }

public class CoinData: ServerData
{
	public int dollars;
	public int tokens;
}

public class CurrencyPackList: ServerData { public CurrencyPack[] data; }

public class KongTokenPack
{
	public int id;
	public string eventname;
	public int amountoftokens;
	public int amountofcreds;
}

public class KongTokenPackList: ServerData { public KongTokenPack[] data; }

public class DataBlobArray : ServerData { public DataBlob[] data; }
	
/// <summary>
/// DataBlob uses PascalCase field names, unlike the lowercase names of the other records.
/// </summary>
public class DataBlob
{
	
	public int ID;
	public string Name;
	public string Icon;
	public int Price;
	public int RateOfFire;
	
}

/// <summary>
/// Has no members; it only gives the wrappers a common base type.
/// </summary>
public class ServerData { }

/// <summary>
/// Declares no fields, so entries in CurrencyPackList hold no values of their own.
/// </summary>
public class CurrencyPack { }
