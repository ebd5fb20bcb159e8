// Stand-ins for the outside kits' components that the game's scripts read and write: the
// first-person shooter kit (FPSPlayer, CharacterDamage, WeaponBehavior) and the minimap kit
// (MapCanvasController, MapMarker). Public fields only; the kits themselves are not rebuilt.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100;
}

public class CharacterDamage : MonoBehaviour
{
    public float hitPoints = 100;
}

public class WeaponBehavior : MonoBehaviour
{
    public bool haveWeapon;
    public int bulletsLeft;
}

public class MapCanvasController : MonoBehaviour
{
    public Transform playerTransform;
}

public class MapMarker : MonoBehaviour
{
    public bool isActive = true;
}
