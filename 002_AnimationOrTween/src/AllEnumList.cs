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
	State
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
