/*
 * Shared enums for input actions, input types, unit states, enemy tactics and distance bands.
 * DIRECTION pairs opposites as negatives: Right is -Left and Down is -Up.
 */
using UnityEngine;

public enum INPUTACTION { NONE, PUNCH, KICK, JUMP, DEFEND, WEAPONATTACK};
public enum INPUTTYPE { KEYBOARD=0, JOYPAD=5, TOUCHSCREEN=10};
public enum DIRECTION {Right=-1, Left=1, Up=2, Down=-2 };
public enum UNITSTATE { IDLE, WALK, JUMPING, LAND, JUMPKICK, PUNCH, KICK, ATTACK, DEFEND, HIT, DEATH, THROW, PICKUPITEM, KNOCKDOWN, KNOCKDOWNGROUNDED, GROUNDPUNCH, GROUNDKICK, GROUNDHIT, STANDUP, USEWEAPON};
public enum ENEMYTACTIC { ENGAGE, KEEPCLOSEDISTANCE, KEEPMEDIUMDISTANCE, KEEPFARDISTANCE, STANDSTILL };
/// <summary>
/// Values rise from ATTACKRANGE 0 to FARRANGE 3.
/// </summary>
public enum RANGE {ATTACKRANGE = 0, CLOSERANGE, MIDRANGE, FARRANGE  };
