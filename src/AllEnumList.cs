using UnityEngine;

/// <summary>
/// 物体类型
/// </summary>
public enum ArticleType{
	Gold,
	Npc,
	Harm,
	Null}
;

/// <summary>
/// 公告栏类型
/// </summary>
public enum BulletinBoardType{
	StartShow,
	MiddleShow
		
};
/// <summary>
/// 地板类型
/// </summary>
public enum FloorPropType{
	UpDown,
	LeftDown,
	State,
	Die
};

/// <summary>
/// 坐标类型
/// </summary>
public enum PositionType
{
	Public,
	Local
}
/// <summary>
/// 设置精灵动作
/// </summary>
public enum ShowSpriteType
{
	Flicker
}
/// <summary>
/// 教程类型
/// </summary>
public enum TeachType
{
	Type_One,
	Type_Two
}
/// <summary>
/// Game language: the column of the ShowText tables
/// </summary>
public enum GameLanguage
{
	EN = 0,
	CN = 1,
	Ch_S = CN,
	Null
}
/// <summary>
/// Sound channel: music or effects
/// </summary>
public enum SourceType
{
	Bg,
	BGM = Bg,
	BGSound = Bg,
	Fx,
	FX = Fx,
	FXSound = Fx,
	Effect = Fx,
	SoundEffect = Fx,
	SoundEffert = Fx,
	Sound = Fx,
	InBattle = Fx,
	Play = Fx,
	Free = Fx,
	Instance = Fx
}
/// <summary>
/// Unit action
/// </summary>
public enum AnimationType
{
	Pata,
	Pon,
	Attack,
	CritAttack,
	Move,
	Error,
	Festivity,
	MoveFight = Pata,
	MoveBack = Pon,
	MoveAdvance = Move,
	MoveAttack = Attack,
	MoveFever = CritAttack,
	IdleSlump = Error,
	MyPlayerDie = Festivity
}
/// <summary>
/// Drum beat
/// </summary>
public enum DrumsType
{
	None = 0,
	Null = None,
	Pata,
	Pa = Pata,
	Pon
}
/// <summary>
/// Unit state
/// </summary>
public enum PlayerState
{
	Normal = 0,
	Attack,
	CritAttack,
	Move,
	Move2,
	MoveTowardsEnermy,
	Pata,
	Pon,
	Fly,
	Error,
	Colldier_Attack,
	Colldier_CritAttack,
	ErrorState = Move2,
	StandingBy = Move,
	Destination = Move2
}
/// <summary>
/// Velocity axis
/// </summary>
public enum VelocityType
{
	X,
	Y,
	Z,
	Xyz,
	CureVelocity = X,
	WalkVelocity = X,
	Set = X,
	Local = X,
	Stop = X,
	Normal = X,
	Curve = Y,
	Upper = Y
}
/// <summary>
/// Unit type
/// </summary>
public enum PlayerType
{
	Player,
	player_0 = Player,
	Flag = Player,
	Watch,
	Rabbit = Watch,
	player_2 = Watch,
	Archer,
	Lion = Archer,
	player_3 = Archer,
	Shield,
	Crocodile = Shield,
	player_1 = Shield,
	queue = Shield,
	Boss,
	Boss2,
	BossOne = Boss2,
	Engineer,
	Talker,
	Fighter,
	Teacher,
	boss3,
	BoombBoss,
	Men,
	KnifeCountDown,
	Lightning,
	P2,
	Mafan
}
/// <summary>
/// Level type
/// </summary>
public enum LevelType
{
	Normal,
	FlagBattle,
	Defend = 2,
	tagWin = Defend,
	Forest = Defend,
	PaAndRePa = Defend,
	LevelThree = 3,
	spendTime
}
/// <summary>
/// Facing
/// </summary>
public enum ForwardPosition
{
	Left = 0,
	Right,
	ForwardLeft = Left,
	ForwardRight = Right
}
/// <summary>
/// Side
/// </summary>
public enum NpcType
{
	None = 0,
	Home,
	Player
}
/// <summary>
/// Formation spacing
/// </summary>
public enum PlayerDistanceType
{
	Short,
	Long,
	Long2
}
/// <summary>
/// Billing operator
/// </summary>
public enum operator_Type
{
	ShenZhouFU = 0,
	MM = 1,
	Other,
	Wo_1,
	GuoPaoFu,
	Baidu,
	TouchQuick
}
/// <summary>
/// Hit count of a full command
/// </summary>
public enum TargetType
{
	Targeting = 4
}
/// <summary>
/// Values of ZGameClass.GameState
/// </summary>
public static class GameState
{
	public const int Start = 1;
	public const int Playing = 1;
	public const int End = 3;
}
/// <summary>
/// Game state on leaving
/// </summary>
public enum GameStateType
{
	Menu,
	Win = 3
}
/// <summary>
/// Fly points
/// </summary>
public enum FlyDistanceObject
{
	GoldPoint = 0,
	Start = 1
}
/// <summary>
/// Menu panel
/// </summary>
public enum UIPanelType
{
	Main = 1
}
/// <summary>
/// Scene names
/// </summary>
public enum Scenes
{
	Menu
}
/// <summary>
/// Mouse button
/// </summary>
public enum MouseDown
{
	Right = 1
}
/// <summary>
/// Levels
/// </summary>
public enum Levels
{
	Level_1 = 1
}
/// <summary>
/// Rows of ShowText.GameNormalText
/// </summary>
public enum GameElementName
{
	NewGame,
	Continue,
	About,
	Help,
	Play,
	Null
}
