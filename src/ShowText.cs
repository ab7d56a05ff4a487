/*
 * Holds the game's player-facing text as static string tables and hands strings out through small
 * lookup methods, with each language kept as a parallel copy. Most lookups take a language index,
 * where 0 picks English and 1 picks Chinese, plus an entry index. The switch-based getters return
 * null for any other language, while the getters that index an array directly throw
 * IndexOutOfRangeException instead. The random-line getters draw an index from the English table's
 * length and apply it to the Chinese table, so every such pair must keep equal lengths. Many
 * methods build their table inside the method on each call rather than reading a field.
 */
using UnityEngine;

/// <summary>
/// Static holder with no instance state: each table is either a public static field or a local
/// built inside a method. The fields are not readonly, so code elsewhere can replace an entry or a
/// whole array, and every later lookup sees the change. Language is nearly always index 0 for
/// English and 1 for Chinese, but where that index sits varies. Jagged tables use
/// [language][entry], the two-column rectangular tables use [row, language], and GetLevelOneText
/// uses [language, entry].
/// </summary>
public static class ShowText{
	
	/// <summary>
	/// First tutorial script, read by GetPlayerTeachingText_0 with one index for both languages, so
	/// entry n here must mean the same prompt as entry n of playTeachingText_0_Ch; both hold 33
	/// entries. Entries 6 to 8 end in a 3, 2, 1 countdown, 9 restarts with GO, 10 and 11 are empty,
	/// and 12 to 14 count 2, 1, Go!. A bracketed hex tag opens a marked span and [-] closes it, so
	/// edits must keep each pair intact. The char '\n' concatenated between pieces becomes a line
	/// break in the resulting string.
	/// </summary>
	public static string[] playTeachingText_0_En = new string[]{
		"God ~ Please hit[efb300]PATA[-] (Left of the screen)"
		,"God job！" + '\n' + "hit again  [ff0f1b]PON[-](Right of the screen)"
		,"Learning [f22334]march[-]！" + '\n' + "[f22334]Instruction 4 beat as a group[-]" + '\n' +"In turn hit rhythm follow the background music" + '\n'
		,"Oh, don't worry~" + '\n' + "[f22334]Follow the background rhythm[-]" + '\n' + "[f22334]march[-]："
		,"God adults~Come on！" + '\n' + "Remember to[f22334] let PON action finished then hit[-]" + '\n'
		,"Perfect!!" + '\n'+ "Just do it！Hold on! "+ '\n' + "[f22334]march[-]："
		,"God drums,let PON action ~" + '\n' + "3"
		,"God drums,let PON action ~" + '\n' + "2"
		,"God drums,let PON action ~" + '\n' + "1"
		,"Try again" + '\n' + "GO!"
		,""
		,""
		,"2"
		,"1"
		,"Go!"
		,"请按节奏敲打PON太鼓4次"
		,"神明大人太棒了,轮到我了哦"
		,"神明大人啊,您太伟大了,请指引我们吧"
		,"神明大人,要敲打的不是PATA是PON哦"
		,"神明大人,请冷静,敲打的太快了"
		,"神明大人,敲打的有点慢了"
		,"Try again"
		,"神明大人,没看明白吗?那我在示范一次"
		,"Learning[f22334]march[-]！"+ '\n'+ "In turn hit rhythm [f22334]follow the background rhythm[-]"+ '\n'
		,"Oh, don't worry~"+ '\n' +"[f22334]Instruction 4 beat as a group[-]"+ '\n' +"follow the background rhythm[f22334]march[-]："+ '\n'
		,"God adults~Come on！"+ '\n' +"Remember to[f22334] let PON action finished then hit[-]："+ '\n'
		,"You are so good!"+ '\n' +"[f22334]Follow the background rhythm[-]"+ '\n' +"[f22334]march[-]go on："
		,"Perfect!!"+ '\n' +"Just do it！Hold on! "+ '\n' +"[f22334]MARCH[-]："
		,"[f22334]MARCH[-]!!"+ '\n' +"God adults~Come on！"+ '\n'
		,"[f22334]MARCH[-]!!"+ '\n' +"God adults~Come on！"+ '\n'
		,"[f22334]My God! Please hit a little slower^_^[-]"
		,"[f22334]My God! Please hit a little faster[-]~"
		,"[f22334]Don't hurry~!![-]" + '\n' + "[f22334]Wait for pon song over and over ~[-]"
	};
	
	
	/// <summary>
	/// Chinese twin of playTeachingText_0_En, with the same 33 slots in the same order, including
	/// the empty slots at 10 and 11 and the countdown slots. The lookup applies one index to either
	/// table, so adding or removing a line here without doing the same in the English table shifts
	/// every later prompt for one language only.
	/// </summary>
	public static string[] playTeachingText_0_Ch = new string[]{
		"神啊~请敲打 [efb300]PATA[-] (左侧屏幕)"
		,"做的真好！" + '\n' + "再敲打  [ff0f1b]PON[-](右侧屏幕)"
		,"学习[f22334]前进[-]咯！" + '\n' + "[f22334]指令4个为一组配合背景节奏[-]" + '\n' + "依次敲打："
		,"别着急哦~" + '\n' + "[f22334]配合背景节奏[-]" + '\n' + "[f22334]前进[-]："
		,"神明大人~加油！" + '\n' + "[f22334]记得让PON行动完[-]再前进哦" + '\n'
		,"太完美了!!" + '\n'+ "就是这样！HOLD住! "+ '\n' + "[f22334]前进[-]："
		,"神明敲鼓，PON行动~" + '\n' + "3"
		,"神明敲鼓，PON行动~" + '\n' + "2"
		,"神明敲鼓，PON行动~" + '\n' + "1"
		,"再次发指令吧" + '\n' + "GO!"
		,""
		,""
		,"2"
		,"1"
		,"Go!"
		,"请按节奏敲打PON太鼓4次"
		,"神明大人太棒了,轮到我了哦"
		,"神明大人啊,您太伟大了,请指引我们吧"
		,"神明大人,要敲打的不是PATA是PON哦"
		,"神明大人,请冷静,敲打的太快了"
		,"神明大人,敲打的有点慢了"
		,"再试一次吧"
		,"神明大人,没看明白吗?那我在示范一次"
		,"学习[f22334]前进[-]咯！"+ '\n' +"[f22334]配合背景节奏[-]"+ '\n' +"依次敲打"
		,"别着急哦~"+ '\n' +"[f22334]指令4个为一组配合背景节奏[-]"+ '\n' +"[f22334]前进[-]："
		,"神明大人~加油！"+ '\n' +"[f22334]记得让PON行动完[-]再前进哦："+ '\n'
		,"你真棒!"+ '\n' +"[f22334]配合背景节奏[-]继续[f22334]前进[-]吧："+ '\n'
		,"太完美了!!"+ '\n' +"就是这样！HOLD住! "+ '\n' +"[f22334]前进[-]："+ '\n'
		,"[f22334]前进[-]!!"+ '\n' +"神明大人~加油！"+ '\n'
		,"[f22334]前进[-]!!"+ '\n' +"神明大人~加油！"+ '\n'
		,"[f22334]神啊，请敲的慢一点^_^[-]"
		,"[f22334]神啊，请敲的快一点[-]~"
		,"[f22334]别急着敲啦~!![-]" + '\n' + "[f22334]等PON唱完歌再敲哦~[-]"
	};
	
	
	/// <summary>
	/// Second tutorial script: 22 entries, aligned by position with playerTeachingText_1_Ch. Entry
	/// 4 is empty, entries 6 to 9 form a 3, 2, 1, GO! countdown, and the last two are the short
	/// chants for marching and attacking. GetPlayerTeachingText_1 indexes this array directly, so 0
	/// to 21 is the valid range.
	/// </summary>
	public static string[] playerTeachingText_1_En = new string[]{
		"God drums~"+ '\n' +"Let us continue to [f22334]march[-]"+ '\n'
		,"Perfect~!" + '\n'+ "[f22334]Follow the rhythm[-]" + '\n' + "[f22334]MARCH:[-]"
		,"Find the enemy?"+ '\n' +"Ready to attack!"+ '\n' +"[f22334]ATTACK:[-]"
		,"Well done!defeat them!!"
		,""
		,"仔细聆听大地的旋律吧,PON PON PON PON 请配合节奏敲打太鼓PON"
		,"3"
		,"2"
		,"1"
		,"GO!"
		,"神明大人……请冷静点!!!"
		,"PON PON PON PON 要是能顺利敲打4个太鼓,旗手PON就会有动作……"
		,"如果在动作时打击太鼓的话,旗手PON就会停住"
		,"在心中默念4拍,等待旗手PON完成动作,掌握时机敲打太鼓吧!"
		,"救…救救我……"
		,"这是哪?"
		,"觉得又一股力量涌上来"
		,"咦!难不成是神明吗!"
		,"我们一直相信神明会来的"
		,"神啊,请指引我们吧!"
		,"Marching!Marching!"
		,"Attacking!Attacking!"
		};
	
	
		/// <summary>
		/// Five renderings of the four-beat march chant, used as a progress display. Entry 0 has no
		/// tag, and each later entry widens the tagged span by one beat: entry 1 covers the first
		/// PATA, entry 2 the first two, entry 3 the first three, and entry 4 the whole line. An
		/// index from 0 to 4 therefore chooses how many beats appear tagged.
		/// </summary>
		public static string[] showPataText = new string[]{
			"PATA   PATA   PATA   PON"
		,"[fc0505]PATA[-]   PATA   PATA  PON"
		,"[fc0505]PATA   PATA[-]   PATA  PON"
		,"[fc0505]PATA   PATA   PATA[-]  PON"
		,"[fc0505]PATA   PATA   PATA  PON"
		};
	
	
		/// <summary>
		/// Same five-step layout as showPataText, for the attack chant PON PON PATA PON: entry k
		/// tags the first k beats, from none at 0 to all four at 4. The spacing between beats is
		/// part of the text, so changing it changes how the five steps line up with one another.
		/// </summary>
		public static string[] showPonText = new string[]{
			"PON   PON   PATA   PON"
		,"[0533fc]PON[-]   PON   PATA   PON"
		,"[0533fc]PON   PON[-]   PATA   PON"
		,"[0533fc]PON   PON   PATA[-]   PON"
		,"[0533fc]PON   PON   PATA   [0533fc]PON"
		};
	
	
		/// <summary>
		/// Chinese twin of playerTeachingText_1_En, also 22 entries. The empty slot (4) and the
		/// countdown (6 to 9) sit at the same indices, because GetPlayerTeachingText_1 uses one
		/// index for both languages.
		/// </summary>
		public static string[] playerTeachingText_1_Ch = new string[]{
			"神明大人~"+ '\n' +"让我们继续[f22334]前进[-]"+ '\n'
			,"太完美了~！" + '\n'+ "[f22334]配合节奏[-]" + '\n' + "[f22334]前进:[-]"
			,"有敌人?"+ '\n' +"发动攻击吧！"+ '\n' +"[f22334]攻击:[-]"
			,"干的好~打倒它们!!"
			,""
			,"仔细聆听大地的旋律吧,PON PON PON PON 请配合节奏敲打太鼓PON"
			,"3"
			,"2"
			,"1"
			,"GO!"
			,"神明大人……请冷静点!!!"
			,"PON PON PON PON 要是能顺利敲打4个太鼓,旗手PON就会有动作……"
			,"如果在动作时打击太鼓的话,旗手PON就会停住"
			,"在心中默念4拍,等待旗手PON完成动作,掌握时机敲打太鼓吧!"
			,"救…救救我……"
			,"这是哪?"
			,"觉得又一股力量涌上来"
			,"咦!难不成是神明吗!"
			,"我们一直相信神明会来的"
			,"神啊,请指引我们吧!"
			,"前进!前进!"
			,"攻击!攻击!"
		};
		

		/// <summary>
		/// Holds only two empty strings. GetPlayerTeachingText_2 with language 0 therefore accepts
		/// only index 0 or 1 and returns empty text; any larger index throws, even though the
		/// Chinese table reaches index 14.
		/// </summary>
		public static string[] playerTeachingText_2_En = new string[]{
		""
		,""
		};
		
		
		/// <summary>
		/// Third tutorial script in Chinese: 15 entries at indices 0 to 14, the last two empty. It
		/// is much longer than the English table, so this pair is not index-parallel the way the
		/// other tutorial pairs are.
		/// </summary>
		public static string[] playerTeachingText_2_Ch = new string[]{
			"神明大人呐,拜托您了……"
			,"请指引PATAPON前进的道路!"
			,"前进之歌PATA PATA PATA PON,以4个太鼓组成一段指令"
			,"仔细聆听大地的旋律吧PATA PATA PATA PON 请配合节奏"
			,"前进之歌PATA PATA PATA PON 以4个太鼓组成一段指令"
			,"请神明大人……请冷静点!!"
			,"PATA PATA PATA PON 要是能够顺利敲打4个太鼓PATAPON就会有动作……"
			,"如果在动作时打击太鼓的话,PATAPON就会停住"
			,"在心中默念4拍,等待PATAPON完成动作,掌握时机敲打太鼓吧"
			,"神明大人啊,拜托您了,请赐予PATAPON前进的力量"
			,"请找到能和你并肩作战的枪神PON他是会带给你力量"
			,"旗手大人啊,你已经找到能指引我们前进的,神明大人了吗"
			,"神明大人啊,感谢你赐予太鼓的力量,请让我一起加入战斗吧"
			,""
			,""
		};
		
		
		/// <summary>
		/// Same shape as playerTeachingText_2_En: two empty entries, valid only at index 0 or 1
		/// when language 0 is requested.
		/// </summary>
		public static string[] playerTeachingText_3_En = new string[]{
			""
			,""
		};
		
		
		/// <summary>
		/// Fourth tutorial script in Chinese: 10 entries at indices 0 to 9. It walks through the
		/// attack chant PON PON PATA PON and ends with a reminder of each chant.
		/// </summary>
		public static string[] playerTeachingText_3_Ch = new string[]{
			"神明大人呐,拜托您了……"
			,"请赐予PATAPON战斗的勇气!"
			,"战斗之歌,PON PON PATA PON"
			,"PON PON PATA PON 请配合节奏"
			,"请沉住气,敲打太鼓 PON PON PATA PON 要依照上述顺序 配合节奏哦"
			,"请不要在PATAPON唱歌的时候敲打太鼓!"
			,"就是这样PON PON PATA PON 进攻咯!进攻~ ~"
			,"太完美了!!就是这样减持下去PON PON PATA PON"
			,"敲打前进之歌PATA PATA PATA PON向前行走"
			,"敲打战斗之歌PON PON PATA PON 发起攻击"
		};
	
	
		/// <summary>
		/// Stage introductions, one per stage, 24 entries at indices 0 to 23. Each entry is a title
		/// line, a '\n', then a one-sentence description. The title part repeats the English list
		/// inside GetSceneTitle, which is a separate copy, so a title changed here must also be
		/// changed there. The index lines up with the levels of GetBulletinBoardStartText: the BOSS
		/// stages at 4, 9, 14, 19 and 23 are where that method returns the boss introductions.
		/// </summary>
		public static string[] SceneShowText_En = new string[]{
			"Coast awake! - Marching Song (Teaching level)" + '\n' + "The standard-bearer is missing companions rushed strange coast,he hope for god's guidance, to help him recover companions."
			,"Become a god! -Attacking  Song (teaching level)" + '\n' + "Tribal destroyed, the tree of life disappear, PON urgently want you to be the god of music guide them rebuild their tribe!"
			,"Vengeance - Track WOW (Siege level)" + '\n' + "The land in a strange encounter WOW,PON hearts ignite a vengeance, quickly catch up with WOW!"
			,"Stick in the end! - Attacked villages (Defender level)" + '\n' + "Bursts of screams coming from the roadside village, how familiar it makes grief, this time not let WOW succeed!"
			,"Enigmatic giant? - Archer? (BOSS level)" + '\n' + "Village archer was enigmatic giant captured, the villagers hope PON can save him!"
			,"Through the jungle - Bad weather! (Escape level)" + '\n' + "Archer PON joined the greatly encouraged morale,  them impatient further inland through the jungle to the WOW revenge!"
			,"Early morning hunting - We are hungry! (Hunting level)" + '\n' + "Fast run, let PON feel hungry! If you can catch some prey to fill their stomachs"
			,"Moving forward - To establish a presence (Siege level)" + '\n' + "Further inland PON realized that they needed to snatch a stronghold to the protracted for WOW"
			,"The dream space? - New clues (Limit level)" + '\n' + "PON dreams of home, quiet village, sunset red sky beautiful view, but it has a subtle discord"
			,"Dream ahead - Ancient Wise (BOSS level)" + '\n' + "PON escape dream to the sea immediately, but in the eye let PON amazing ,what's WOW ?"
			,"Was raided stronghold - A major crisis (Defender level)" + '\n' + "Noble dragon been controlled? ! Outsider? Tree of Life? ...... Stronghold was  raid interrupted PON contemplation"
			,"Mystery Forest - Find entrance(Hunting level)" + '\n' + "PON decided to go outsider looking tree of life, from prisoner of war that outsider entrance hidden in the mysterious forest."
			,"Mystery Forest - Outsider entrance(Limit level)" + '\n' + "Outsider's  entrance has  wow heavily guarded, found within 3 minutes after the invasion close it as soon as possible to reach the portal!"
			,"Time tunnel - Spatiotemporal chaos(Siege level)" + '\n' + "Because PON forced entry, time tunnel turns into mayhem, be careful who the strange stuff!"
			,"Girl? - Final Warriors(BOSS level)" + '\n' + "Finally out through the tunnel, into the outsider of urban inquire about the news when being lord stopped, it appears to be a battle."
			,"Hell's Edge - Vagaries(Escape level)" + '\n' + "Tree of Life? New World? Mystery more and more, but powerful warrior PON to join them  and  firm pace of progress."
			,"Mirage - God, where's this?(Siege level)" + '\n' + "The endless desert ...... PON grilled faint, but it is to be in front of the warrior PON's hometown ,it's occupied by WOW ,which ... is how?"
			,"Desert Oasis - Rest, take a break(Hunting level)" + '\n' + "PON hometown scene reminds elders had let the warrior brought the New World, came back to the oasis can also ease the way everyone tired."
			,"Hold on! -  Warrior's Tribal (Defender level)" + '\n' + "After a rest, the resumption of spirit just arrived  in warrior home, they encounter came the invasion of WOW, fight it! To brothers!"
			,"See you again - The resurrection Monster(BOSS level)" + '\n' + "Get rid of the WOW, PON compliance elders said, came to the forgotten forest, looking for signs of the monster known New World"
			,"Flame kill - God! Run! (Escape level)" + '\n' + "In everyone's help PON finally moving to the New World, and the foot of the flame, how can stop us!"
			,"Dreaming tribe - A false reality(Siege level)" + '\n' + "Dream of  tribal  again, this time PON will not be nostalgia the past, but  reconstruction tribe and creating the future!"
			,"The eve of battle - Sky covered by gunfire!(Siege level)" + '\n' + "Into the New World  who is extraordinary people , three merciless guards the entrance to keep the impregnable, something waiting for them ?"
			,"The fate of the encounter - The call of the Tree of Life(BOSS level)" + '\n' + "PON finally reached the New World,can retrieve  the tree of life? O God! Please protect them to the end! !"
			};
	
	
	
		/// <summary>
		/// Chinese stage introductions. The first 24 entries line up with SceneShowText_En by index
		/// and are followed by ten empty strings. As a result, GetSceneShowText returns empty text
		/// for indices 24 to 33 in Chinese but throws for those indices in English.
		/// </summary>
		public static string[] SceneShowText_Ch = new string[]{
			"海岸苏醒！--前进之歌 (教学关)" + '\n' + "遗失同伴的旗手被冲到陌生的海岸，他期待神的指引，帮他找回同伴。"
			,"成为神吧！--战斗之歌 (教学关)" + '\n' + "部落被毁、生命之树消失、PON迫切期望你能成为音乐之神指引他们重建部落！"
			,"复仇的烈火--追踪WOW (攻城关)" + '\n' + "在陌生大陆上遇到WOW一族，PON心中燃起复仇的烈火，快追上WOW！"
			,"坚守到底！--被袭的村庄 (守城关)" + '\n' + "路边的村庄传来阵阵哀嚎，多么熟悉又让人悲愤，这一次不能让WOW得逞！"
			,"谜样巨人？--神射手？ (BOSS关)" + '\n' + "村中的神射手被谜样的巨人抓走,村民希望" + '\n' + "PON能救回他！"
			,"穿越密林--坏天气！ (逃跑关)" + '\n' + "射手PON的加入极大鼓舞了士气，PON迫不急待穿越密林深入内陆，向WOW复仇！"
			,"清晨狩猎--我们饿啦！ (狩猎关)" + '\n' + "快速的奔跑，让PON感到饥肠辘辘！要是能捕获些猎物来填饱肚子就好了"
			,"稳步向前--建立据点 (攻城关)" + '\n' + "深入内陆的PON意识到他们需要抢夺一个据点，来应对和WOW的持久战"
			,"盗梦空间？--新线索 (限时关)" + '\n' + "PON梦回家乡，宁静的村庄，夕阳染红天际的美丽景色，却有着微妙的不和谐"
			,"梦的前方--远古的智者 (BOSS关)" + '\n' + "逃离梦境的PON立马前往海边，但眼前的一切让PON惊叹WOW到底是什么？"
			,"被突袭的据点--大危机 (守城关)" + '\n' + "高贵的龙王被被控制了？！异界？生命之树？……据点被突袭中断PON的沉思"
			,"神秘之森--寻找入口 (狩猎关)" + '\n' + "PON决定前往异界寻找生命之树，从战虏中得知异界入口藏于神秘之森中。"
			,"神秘之森--异界入口 (限时关)" + '\n' + "异界入口有WOW的重兵把守，在发现入侵后3分钟内关闭，请尽快到达传送门吧！"
			,"时空隧道--混乱时空 (攻城关)" + '\n' + "因为PON强行进入，时空隧道变的混乱，请小心奇怪的玩意们！"
			,"少女？--最后的勇士 (BOSS关)" + '\n' + "终出穿越隧道，进异界都市打探消息时被领主拦下，看来又是一场恶战。"
			,"地狱之边--变幻莫测 (逃跑关)" + '\n' + "生命之树？新世界？谜团越来越多，但强大战士PON的加入，坚定PON前进的脚步。"
			,"海市蜃楼--神啊，这是哪？ (攻城关)" + '\n' + "……无尽的荒漠把PON烤昏，眼前却是被WOW占领的战士故乡，这…是怎么回事？"
			,"荒漠绿洲--休息，休息一会 (狩猎关)" + '\n' + "故乡的情景让战士PON想起长老曾提起新世界，回乡途中的绿洲也能缓解大家疲惫。"
			,"守住！--战士的部落 (守城关)" + '\n' + "经过休整，重燃战火的PON刚到达战士家乡，便遇上前来入侵的WOW，战斗吧！为了兄弟！"
			,"再相会--复活的神兽 (BOSS关)" + '\n' + "赶走了WOW,PON遵行长老的所言，来到遗忘之森，寻找知晓新世界路标的神兽"
			,"火焰的追杀--神啊！冲吧！ (逃跑关)" + '\n' + "在大家的帮助下PON终于向新世界迈进，而脚下火焰又怎么能阻挡我们！"
			,"梦回部落--虚假的现实 (攻城关)" + '\n' + "再次梦回部落，这一次PON不会再留念过去，而是重建部落创造未来！"
			,"决战前夕--炮火连天！ (攻城关)" + '\n' + "新世界非常人能进入的之地，三个无情的守卫把入口守的固若金汤，等待他们的将是？"
			,"宿命的相遇--生命之树的召唤 (BOSS关)" + '\n' + "历经千辛PON终于到达新世界，能找回的生命之树吗？神啊！请守护他们到最后吧！！"
			,""
			,""
			,""
			,""
			,""
			,""
			,""
			,""
			,""
			,""
		};
	
	

	
		/// <summary>
		/// Unit chatter while attacking, 13 entries. The random overload GetPlayerAttackText(int)
		/// draws an index up to this array's Length minus one and uses it on PlayerAttackText_Ch as
		/// well. The two arrays must therefore keep the same length; if the Chinese one were
		/// shorter, a draw near the end would throw.
		/// </summary>
		public static string[] PlayerAttackText_En = new string[]{
		"Assault! Destroy him!"
		,"Attack! Ready ~Go!"
		,"Follow the rhythm to attack ! ~OH!"
		,"Tremble!! Mortals ~!"
		,"God adults~Come on!"
		,"It was?Attack:PON PON PATA PON ~~!"
		,"Pushed to them ~!"
		,"Kill them!"
		,"oh~my God!"
		,"God really amazing! Really powerful God!"
		,"Wonderful sound, great God adults!"
		,"Come~~" + '\n' + "Baby~~"
		,"The higher the batter ~ Attack higher~"
		};
	
	
		/// <summary>
		/// Chinese attack chatter: 13 entries, matching PlayerAttackText_En line for line. Its own
		/// length is never read, because the random draw uses the English length.
		/// </summary>
		public static string[] PlayerAttackText_Ch = new string[]{
		"上吧！毁灭吧！"
		,"攻~击咯！预备~！"
		,"跟着节奏攻击咯~！"
		,"颤抖吧！！凡人~！"
		,"神明大人 加把劲！"
		,"那是？PON PON PATA PON 进攻咯~！"
		,"推倒他们~！"
		,"给他们好看！"
		,"我们的神明大人！"
		,"大人真历害！真是历害的神明！"
		,"这声音真棒，神明大人太棒了！"
		,"Come~~" + '\n' + "Baby~~"
		,"连击越高哟~攻击越高啦~"
		};
	
	
		/// <summary>
		/// Unit chatter while marching, 36 entries. GetPlayerMoveText(int) bounds its random draw
		/// by this Length and applies the same index to PlayerMoveText_Ch, so the two arrays must
		/// keep equal length.
		/// </summary>
		public static string[] PlayerMoveText_En = new string[]{
		"Faster!  Faster!  Faster everyone~ ~ ~! !"
		,"Marching!Marching !Marching ~ ~ ~!"
		,"Singing and jumping!marching and marching"
		,"Return our tribe!"
		,"PATAPON singing~God hit Taiko"
		,"pon pon pata pon ~Fighting~"
		,"pata pata pata pon~Marching~"
		,"Wow！Marching！"
		,"Marching^_^"
		,"That……that~!"
		,"Keep up with the rhythm!!"
		,"The sun in the sky ~" + '\n' + "Flowers smiled at me ……"
		,"Oh,my god! Remember upgraded us~"
		,"We will change the stronger after the upgrade ~~~"
		,"God!PON want to upgrade~"
		,"God~Expansion of the army now! We want more partners~"
		,"Archer PON can shoot three arrows when attacking ~"
		,"Warrior PON is Range attack~"
		,"Gunslinger PON single attack is Very good ~"
		,"If you like us who remember to reviews ~"
		,"PON developers have to eat, god please support genuine ~"
		,"PON What a bad place,  please God  include a lot of mistake"
		,"PON loved God, I hope God can stay with us every day"
		,"Without God's day" + '\n' + "PON very lonely，Please don't leave PON"+ '\n' + ">_<"
		,"God you happy today?PON very happy to play with God~~~"+ '\n' + "*^_^*"
		,"My god~PON hope God can forget all the unhappy things"
		,"God ... is not that one day you will leave PON it?"
		,"God, even if one day you leave PON ...... PON also hope you happy forever~"
		,"The world is not beautiful" + '\n' + "therefore it is"
		,"God adults ......" + '\n' + "Do you remember your dream?"
		,"My dream is to be able to rebuild tribal with god"
		,"Developers said: PON is their dreams, hopes God can love us."
		,"God adults ~~" + '\n' + "Today you laugh yet?" + '\n' + "haha~"
		,"PON really want to know God's friend, the PON introduced to them ,okay?"
		,"God adults ~~" + '\n' + "We miss you~~"
		,"PON good hope together with God ,forever ......"
		};
	
	
		/// <summary>
		/// Chinese marching chatter: 36 entries in the same positions as PlayerMoveText_En, since
		/// both are read with one shared index.
		/// </summary>
		public static string[] PlayerMoveText_Ch = new string[]{
		"快上,快上,大家快上！！"
		,"前进~前进~前进进~~~！"
		,"边唱边跳就能前进！"
		,"回归 我们的部落！"
		,"PATAPON唱歌神敲太鼓"
		,"pon pon pata pon 战斗~"
		,"pata pata pata pon 前进~"
		,"好咯！进攻咯！"
		,"行军^_^"
		,"那个那个~！"
		,"跟上节奏！！"
		,"太阳当空照~" + '\n' + "花儿对我笑……"
		,"神啊记得给我们升级哦~"
		,"升级后的我们会变更强力~~~"
		,"神啊PON想升级的说~"
		,"神啊~扩容军队吧！我们想要更多的伙伴~"
		,"射手PON攻击时能发出三连射的呐~"
		,"战士PON是群攻的哟~"
		,"神枪PON是的单体攻击很优秀~"
		,"亲们要是喜欢我们的话记得给评价哦~"
		,"PON的开发者也要吃饭的呢，请神支持正版吧~"
		,"PON有什么不好的地方，还请神多多包含"
		,"PON很喜欢神，希望神能天天来陪我们"
		,"神不在的日子" + '\n' + "PON很寂寞呢，请不要丢下PON" + '\n' + ">_<"
		,"神今天开心吗？PON可以和神一起玩很开心呢~~~"+ '\n' +"*^_^*"
		,"神呐…PON希望神能忘记，所有不开心的事"
		,"神呐…是不是总有一天你会离开PON呢？"
		,"神啊，即使有一天你离开PON……PON也希望你能永远开心~"
		,"宅若久时天然呆" + '\n' + "呆到深处自然萌"
		,"神明大人……" + '\n' + "你还记得自己的梦想吗？"
		,"PON的梦想就是能和神一块重建部落"
		,"开发者说：PON是他们的梦想，希望神能喜欢"
		,"神明大人~~"+ '\n' +"今天你萌了吗？" +'\n'+ "哈哈~"
		,"PON好想认识神的朋友？把PON介绍给他们好吗？"
		,"神明大人~~" + '\n' + "分享新浪微博可以获得5个钻哦~~"
		,"PON好希望能和神永远在一起……"
		};
	
	
		/// <summary>
		/// Lines for an attack that has nothing to hit, six entries. GetPlayerAttackNull draws an
		/// index from 0 to 5 using this array's length and reads the same index from the Chinese
		/// table.
		/// </summary>
		public static string[] PlayerAttackNull_En = new string[]{
		"Where do you want to attack? "
		,"Oh,God ! There is nothing?"
		,"Unable to make any attack?"
		,"God adults, do not advance?"
		,"Why!Can not find the target  for fighting~!"
		,"The higher the batter ~ Attack higher~"
		};
	
	
		/// <summary>
		/// Chinese counterpart of PlayerAttackNull_En: six entries in the same order.
		/// </summary>
		public static string[] PlayerAttackNull_Ch = new string[]{
		"你是要进攻哪里？"
		,"神呐！什么都没有啊？"
		,"无法做出任何攻击？"
		,"神明大人，不前进吗？"
		,"呐呢！找不到战斗的对像啊~！"
		,"连击越高哟~攻击越高啦~"
		};
	
	
	
		/// <summary>
		/// Lines for units on fire, five entries. GetPlayerFire draws an index from 0 to 4 using
		/// this Length and reuses it on PlayerFire_Ch.
		/// </summary>
		public static string[] PlayerFire_En = new string[]{
		"wow~~!Soon to be burned?"
		,"I think I was able to eat ~ ~ "
		,"ah!We were grilled very tasty "
		,"Standard-bearer PON looks good way to eat~!"
		,"Do not always think to eat ... hurry marching!"
		};
	
	
		/// <summary>
		/// Chinese burning lines, five entries; two of them carry an extra '\n' and face that the
		/// English lines lack.
		/// </summary>
		public static string[] PlayerFire_Ch = new string[]{
		"快被烤焦了啊？"
		,"我觉得自己能吃了~~"+ '\n' +"*_*"
		,"大家被烤的好香啊！"
		,"旗手PON看起来好好吃的样子~！"
		,"别想着吃了…快点进攻吧！"
		};
	
	
		/// <summary>
		/// Lines for units sent flying, four entries. GetPlayerFly calls Next(0, 4), which yields 0
		/// to 3, and reads that index from either this table or PlayerFly_Ch.
		/// </summary>
		public static string[] PlayerFly_En = new string[]{
		"Ah!Fly higher ~Fly higher ~ ~ ~"
		,"I can fly!"
		,"God! I can fly!!!!"
		,"Yametei~~~" + '\n' + "Yametei~~~"
		};
	
	
		/// <summary>
		/// Chinese flying lines, four entries at the same positions as the English ones.
		/// </summary>
		public static string[] PlayerFly_Ch = new string[]{
		"呀！飞的更高~飞的更高啊~~~"
		,"我会飞啦！"
		,"神啊！我飞起来了……"
		,"雅灭蝶~~~"+ '\n' +"雅灭蝶~~~"+ '\n' +"*^_^*"
		};
		
	
	
		/// <summary>
		/// Victory lines, three entries. PlayerWin bounds its draw by this field, whose name is
		/// spelled with a capital L, and indexes PlayerWin_Ch with the result, so both must keep
		/// equal counts.
		/// </summary>
		public static string[] PLayerWin_En = new string[]{
			"So good!"
			,"Success!"
			,"Victory!"
		};
		
		
		/// <summary>
		/// Chinese victory lines, three entries read at the index drawn from PLayerWin_En.
		/// </summary>
		public static string[] PlayerWin_Ch = new string[]{
			"太棒了！"
			,"成功了！"
			,"胜利了！"
		};
		
		
		/// <summary>
		/// Holds a single entry, so GetPlayerFerver's draw Next(0, 1) can only yield 0 and always
		/// returns this line. Adding lines here and to PlayerFerver_Ch in step would make the pick
		/// random.
		/// </summary>
		public static string[] PlayerFerver_En = new string[]{
			"Burn up! My Cosmo!"
		};
		
		
		public static string[] PlayerFerver_Ch = new string[]{
			"燃烧吧，我的小宇宙！"
		};
		
		
		/// <summary>
		/// Lines for units taking damage, seven entries. PlayerHurt uses this Length for its draw
		/// and applies the resulting index to PlayerHurt_Ch.
		/// </summary>
		public static string[] PlayerHurt_En = new string[]{
			"Be careful!!"
			,"Come on! Success is coming soon!!"
			,"Be sure to hold!"
			,"Hold on !Further insistence!"
			,"Come on! Come on ... ..."
			,"Keep! It might be very dangerous ..."
			,"Guys, together up!"
		};
		
		
		/// <summary>
		/// Chinese damage lines, seven entries in the same order as PlayerHurt_En.
		/// </summary>
		public static string[] PlayerHurt_Ch = new string[]{
			"小心点！！"
			,"加油！快成功了~！！"
			,"要守住哦！"
			,"守住!再坚持下！"
			,"撑住！撑住……"
			,"守住！说不定很危险…"
			,"大伙们，一起上吧！"
		};
		
		
		/// <summary>
		/// Enemy taunts and cries, 13 entries. GetEnemySay draws its index from this length and
		/// reads EnemySay_Ch at that index, so both must stay 13 long or change together.
		/// </summary>
		public static string[] EnemySay_En = new string[]{
		"OH! NO! Would be lose……!"
		,"Temporary retreat... ... retreat!Hurry up!"
		,"Why ...How could ... "
		,"Too ... Too weak ... ... PATAPON are too weak ... ..."
		,"Patapon coming !Patapon coming!!"
		,"Kill kill! Kill kill!"
		,"Yametei~~~!!!"
		,"Surrender ... I surrender ... ..."
		,"Don't hit my face ... ..."
		,"Can not forgive PATAPON,PATAPON can't be forgive!"
		,"Stop them!"
		,"ah ~Only in this way  ~ really disappointed!"
		,"Go to die! PATAPON!!"
		};
	
	
		/// <summary>
		/// Chinese enemy lines, 13 entries; two of them add a second line holding a face, joined
		/// with '\n'.
		/// </summary>
		public static string[] EnemySay_Ch = new string[]{
		"咦呀哒！输掉了啦！"
		,"暂时 暂时撤退……快撤退！"
		,"索呐……怎么会！"
		,"太…太弱了……PATAPON太弱了……"
		,"patapon 来了 patapon 来了！！"
		,"杀呀！杀呀！"
		,"雅灭蝶~~~！！！"
		,"投降…我投降好了……"+ '\n' +">_<"
		,"别打我脸……"+ '\n' +"~>_<~"
		,"不可原谅PATAPON,PATAPON不可原谅！"
		,"阻止他们！"
		,"只有这样啊~真失望~！"
		,"受死吧PATAPON！！"
		};
	
	
	
		/// <summary>
		/// Three numbered sets of tables follow (0, 1 and 2). Each set has an opening table
		/// (GunShow) and an attack table (GunAttack), and set 2 also has a closing line (GunEnd2).
		/// Each table has a method of the same name that draws a random index from the English
		/// Length and reads the Chinese twin at that index. This table holds set 0's two opening
		/// lines.
		/// </summary>
		public static string[] GunShow0_En = new string[]{
		"Yo, come on"
		,"Hey, hand began to itch, let us begin ~!"
		};
	
	
		public static string[] GunShow0_Ch = new string[]{
		"哟，来啦~"
		,"嘿嘿，手开始痒了，让我们马上开始吧~！"
		};
	
	
	
	
		/// <summary>
		/// Set 0 attack lines, three entries; GunAttack0 draws from 0 to 2.
		/// </summary>
		public static string[] GunAttack0_En = new string[]{
		"Hey ~ today to try oh"
		,"Wow, come on, come on, come on!"
		,"Yeah ~ yeah ~ yeah ~ doing a good job?"
		};
	
	
		public static string[] GunAttack0_Ch = new string[]{
		"嗨~今天也要好好努力哦~"
		,"哇，上吧，上吧，快上吧！"
		,"耶~耶~耶~干得不赖吗？"
		};
	
	
	
		/// <summary>
		/// Set 1 opening lines, two entries, read by GunShow1 at index 0 or 1.
		/// </summary>
		public static string[] GunShow1_En = new string[]{
		"Brother, you play very happy."
		,"Today, count me in, ready?"
		};
	
	
		public static string[] GunShow1_Ch = new string[]{
		"弟弟，看你玩的很开心啊~"
		,"今天把我也算进去吧，准备好了吗？"
		};
	
	
	
		/// <summary>
		/// Set 1 attack lines, three entries, read by GunAttack1 at index 0 to 2.
		/// </summary>
		public static string[] GunAttack1_En = new string[]{
		"Ah ah ... ... Fight me, and even more beautiful."
		,"Hello hello! To catch these guys."
		,"Whistling call, off ~"
		};
	
	
		public static string[] GunAttack1_Ch = new string[]{
		"啊啊……战斗的我，又更美了~"
		,"喂喂喂！去捉那些家伙吧~"
		,"呼呼呼，出发了~"
		};
	
	
	
		/// <summary>
		/// Set 2 opening lines, two entries, read by GunShow2.
		/// </summary>
		public static string[] GunShow2_En = new string[]{
		"So it seems."
		,"We are the guardians of the ancient powers, beat us, shaping the strongest man PON!"
		};
	
	
		public static string[] GunShow2_Ch = new string[]{
		"看来是这样的"
		,"我们是远古力量的守护者，战胜我们，塑造最强的PON吧！"
		};
	
	
	
	
		/// <summary>
		/// Set 2 attack lines, three entries, read by GunAttack2.
		/// </summary>
		public static string[] GunAttack2_En = new string[]{
		"Game over"
		,"The real test is just beginning"
		,"Hoo ha ha ha, oh yeah! I want to show you what is the real hell!"
		};
	
	
		public static string[] GunAttack2_Ch = new string[]{
		"游戏到此为止了"
		,"真正的试炼才刚刚开始"
		,"呼哈哈哈，咦呀！让你见识下什么是真正的地狱！"
		};
	
	
		/// <summary>
		/// A single closing line, so GunEnd2 always returns entry 0 in either language.
		/// </summary>
		public static string[] GunEnd2_En = new string[]{
		"You really like this calendar harm, then I have no complaints, give you the strongest marine PON!!"
		};
	
	
		public static string[] GunEnd2_Ch = new string[]{
		"你真历害，像这样的话我没有怨言，赐予你最强的枪兵PON吧!!"
		};
	
	
		/// <summary>
		/// Flat two-entry table in which the index is the language itself: 0 gives the English
		/// label and 1 the Chinese label. GetTimeText indexes it directly, so any other value
		/// throws rather than returning null.
		/// </summary>
		public static string[] TimeText = new string[]{
			"Time","时间"
		};
	
	
		/// <summary>
		/// Same flat layout as TimeText, read by GetGoldText: index 0 is the English label and 1
		/// the Chinese label.
		/// </summary>
		public static string[] GoldText = new string[]{
			"Cions","获得金币"
		};
		
		
		/// <summary>
		/// Rectangular table of 22 rows by three columns: column 0 is English, 1 simplified
		/// Chinese, and 2 a traditional-character variant. Only rows 0 to 4 hold menu words; rows 5
		/// to 21 are triples of empty strings. Because there are three columns, GetRandomText's
		/// Length/2 bound does not match the row count (66/2 gives 33, but only 22 rows exist).
		/// Read this table by explicit row and column.
		/// </summary>
		public static string[,] GameNormalText = new string[,]{
		{"NewGame","新游戏","新遊戲"}
		,{"Continue","继续游戏","繼續遊戲"}
		,{"About","关于","關於"}
		,{"Help","帮助","幫助"}	
		,{"Play","开始","開始"}
		,{"","",""},{"","",""},{"","",""},{"","",""},{"","",""},{"","",""},{"","",""},{"","",""},{"","",""},{"","",""}
		,{"","",""},{"","",""},{"","",""},{"","",""},{"","",""},{"","",""},{"","",""}};
	
		/// <summary>
		/// Four boss names, one per row, with column 0 English and column 1 Chinese. Row n pairs
		/// with row n of LodingBossBody.
		/// </summary>
		public static string[,] LodingBossTitle = new string[,]{
		{"Unicorn","独角蛮"}
		,{"Hell Girl","地狱少女"}
		,{"Water Dragon Royal ","御水蛟龙"}
		,{"Chaos devil","浑沌魔王"}
		
		};
	
	
		/// <summary>
		/// Boss descriptions in the same row order as LodingBossTitle, each a multi-line string
		/// joined with '\n'. With four rows and two columns, GetRandomText would compute Length 8,
		/// halve it to 4, and draw rows 0 to 3.
		/// </summary>
		public static string[,] LodingBossBody = new string[,]{
		{"This ancient giant beast " + '\n' + "has the unbelievable great strength. " + '\n' +  
				"Its horn can easily toss a huge rock." + '\n' + "It is extremely aggressive. "
		,
		"无肉身的远古巨兽" + '\n' + "力大无比性好争斗" + '\n' + 
				"其独角足以挑起千斤巨石"}
		
		,
			{"The hatred origins from the people " + '\n' +  "who were buried alive four " + '\n' + "hundred years ago formed this monster. " + '\n' + 
			"As a result, " + '\n' + " it curses everything in the world. "
		,
			"四百年前被村民活埋" + '\n' + "无尽的怨恨形成虚假的实体 " + '\n' + "她怨恨并诅咒世间的一切"}
		
		,
			{"This King Dragons was made of nine kinds " + '\n' + "of animals and it has all the strengths. " + '\n'+ 
			"From the beginning of creation,  " + '\n' 
			+ "the world was surrounded by the endless ocean " + '\n' + "and this dragon was the original royal."
		,
			"龙是由九种动物合而为一 " + '\n' +"兼备各之所长 " + '\n' + "创世之初" + '\n' + "世界被无尽的海洋包裹 " + '\n' + "蛟龙则是最古老的王族"}
		,
			{"It was one of the four most ferocious species.  " + '\n' + "This beast has eyes but is blind; " + '\n' + "has ears but is deaf; " + '\n'
			 + "has stomach but not the five vital organs. " + '\n' + 
			 "It simply relies on other ferocious alliances."
			
		,
			"四凶之一的远古生物 " + '\n' + "有目而不见" + '\n' + "有两耳而不闻" + '\n' + "有腹无五脏" + '\n'
			+ "抵触善人，凭依恶人"}
			
			
		};
	
	
		/// <summary>
		/// Loading-screen tip titles, 34 rows by two columns; row n titles the text in row n of
		/// LodingSceneBody. Passed to GetRandomText, Length 68 halves to 34 and yields rows 0 to
		/// 33. A title and a body read through two separate GetRandomText calls draw independent
		/// rows, so they will not necessarily match.
		/// </summary>
		public static string[,] LodingSceneTitle = new string[,]{
		{"PON's Rhythm","PON的节拍"}
		,{"PON's action","PON的行动"}
		,{"PON's the ultimate trick","PON的终极诀窍"}
		,{"Each PON has its own characteristics","每种PON都有自己的特性"}
		,{"FEVER is very important ","FEVER是很重要的"}
		,{"Standard-bearer PON is the center of the army","旗手PON是部队的中心"}
		,{"Archer PON is remote ","射手PON是远程的呢"}
		,{"Warrior PON is a powerful MT","战士PON是强力的ＭＴ"}
		,{"Gunslinger PON can attack and defend","神枪PON能攻能守"}
		,{"Marching song","前进之歌"}
		,{"Attacking song","战斗之歌"}
		,{"Killed in PON not be resurrected","战死的PON不会复活"}
		,{"PATAPON Legend One","PATAPON传说 一"}
		,{"PATAPON Legend Two","PATAPON传说 二"}
		,{"PATAPON Legend Three","PATAPON传说 三"}
		,{"PATAPON Legend Four","PATAPON传说 四"}
		,{"PATAPON Legend Five","PATAPON传说 五"}
		,{"PATAPON Story One","PATAPON故事 一"}
		,{"PATAPON Story Two","PATAPON故事 二"}
		,{"PATAPON Story Three","PATAPON故事 三"}
		,{"PATAPON Story Four","PATAPON故事 四"}
		,{"PATAPON Story Five","PATAPON故事 五"}
		,{"PATAPON Story Six","PATAPON故事 六"}
		,{"Tips One","小提示 一"}
		,{"Tips Two","小提示 二"}
		,{"Tips Three","小提示 三"}
		,{"Developer Story One","开发者故事 一"}
		,{"Developer Story Two","开发者故事 二"}
		,{"Developer Story Three","开发者故事 三"}
		,{"Developer Story Four","开发者故事 四"}
		,{"Developer Story Five","开发者故事 五"}
		,{"Developer Story Six","开发者故事 六"}
		,{"Developer Story Seven","开发者故事 七"}
		,{"Once a day hunt","一天一次狩猎关"}
		
		};
	
	
		/// <summary>
		/// Loading-screen tip bodies, 34 rows aligned with LodingSceneTitle, with column 0 English
		/// and column 1 Chinese, each broken into lines with '\n'. Keep the row count and order
		/// identical to the title table, because position is the only link between a title and its
		/// body.
		/// </summary>
		public static string[,] LodingSceneBody = new string[,]{
		{"PON instruction consisting of 4 Rhythm " + '\n' + 
			"accurate hit 4 times with rhythm  " + '\n' + "PON will action"
		,
			"PON的指令由4个鼓声组成 " + '\n' + 
			"配合节拍正确敲击4次 " + '\n' + "PON就会行动起来"}
		,
		{"PON each operation want continue 4 rhythm " + '\n' + 
			"wait for pon action to the end " + '\n' + "Re-issued a new directive" + '\n' + "PON can batter it~"
		,
			"PON一次行动持续4拍 " + '\n' + "等PON行动完成后 " + '\n' + "再发出新的指令" + '\n' + "PON就可以连击啦~"}
		,
		{"Grasp the rhythm" + '\n' + "Keeping Fever" + '\n' + "Dilatation army" + '\n' + "Upgrade PON"
		,
			"把握节奏" + '\n' + "保持连击" + '\n' + "扩容部队" + '\n' + "升级兵种"}
		,
		{"Each PON attack have a different" + '\n' + "please make reasonable arrange" + '\n' + "can help pass level"
		,
			"每种PON都有自己的特性" + '\n' + "根据关卡选择不同PON出战" + '\n' + "会有助于神过关哦"}
		,
		{"Continuously send the right commands" + '\n' + "Can increase FEVER(Batter)" + '\n' + "more FEVER,more Attack"
		,
			"连续发出正确指令" + '\n' + "可以增加FEVER(连击)数" + '\n' + "FEVER数越高攻击也越高"}
		,
		{"Standard-bearer PON will move forward  " + '\n' + "with the march song  " + '\n' +
			"Use the attacking song " + '\n' + "the standard-bearer PON don't move"
		,
			"旗手PON只随着前进之歌前进 " + '\n' + "使用战斗之歌攻击时 " + '\n' + "旗手PON不会移动"}
		,
		{"In the army has the longest range " + '\n' + 
			"HP less " + '\n' + "But attacks can be issued three bursts"
		,
			"射手PON拥有最长射程 " + '\n' + "HP虽然少 " + '\n' + "但攻击时能发出三连射"}
		,
		{"It's worth relying on warriors like tanks " + '\n' + 
			"can withstand damage for companion" + '\n' + "is only to conduct scope of the range attack in army "
		,
			"战士PON是值得依靠的坦克 " + '\n' + "能替同伴抵挡伤害" + '\n' + "也是PON军中唯一能进行群攻的"}
		,
		{"Gunslinger PON have a basic defense " + '\n' + 
			"There can retreat into attack capability " + '\n' + "Is the Army's main"
		,
			"神枪PON有基本的防御效果 " + '\n' + "亦有可进可退的攻击能力 " + '\n' + "可谓是PON军的主力"}
		,
		{"Marching song is " + '\n' + 
			"PATA PATA PATA PON " + '\n' + "PATAPON only forward and never retreat"
		,
			"让部队前进的指令 " + '\n' + "即是PATA PATA PATA PON " + '\n' + "PON一但前进决不会自己退下"}
		,
		{"Attacking song is " + '\n' + 
			"PON PON PATA PON " + '\n' + "FEVER state in a corresponding increase in attacks"
		,
			"让部队攻击的指令 " + '\n' + "即是PON PON PATA PON " + '\n' + "在FEVER状态下攻击会相应增加"}
		,
		{"Please cherish every PON" + '\n' + 
			"Each one is a life" + '\n' + "Killed PON is not be resurrected"
		,
			"请爱惜每一个PON" + '\n' + "每一个PON都是一个生命" + '\n' + "战死的PON不会复活呢"}
		,
		{"PATAPON Kingdom has 56 ethnic " + '\n' + 
			"Them live on land" + '\n' + "sea and sky "
		,
			"PATAPON王国里有56个民族 " + '\n' + 
			"他们除了生活在陆地 " + '\n' + "还有的生活在海里或天上"}
		,
		{"PATAPON kingdom has six God of heroes " + '\n' + 
			"God of heroes sleeping in the world " + '\n' + "When the kingdom need them " + '\n' + 
			"They will wake up again"
		,
			"PATAPON王国里有6位神之英雄 " + '\n' + "他们沉睡在世界各地 "
			 + '\n' + "当王国需要他们的时候 " + '\n' + "他们就会再次苏醒"}
		,
		{"PATAPON Kingdom has 5000 years of history " + '\n' + 
			"culture spread to the world " + '\n' + "culture gradually " + '\n' + 
			" being forgotten by PATAPON"
		,
			"PATAPON王国有五千年历史 " + '\n' + "文化传播至世界各地 " + '\n' + "但却有不少文化 "
			 + '\n' + "渐渐的被子民所遗忘"}
		,
		{"PATAPON no gender " + '\n' + "not grow old " + '\n' + "Them born in a magical place"
		,
			"PATAPON没有性别之分 " + '\n' + "他们也不会变老 " + '\n' + "它们出生于一个神奇的地方"}
		,
		{"PATAPON Kingdom have built around the tree of life " + '\n' + 
			"God of heroes first discovered the tree of life " + '\n' + 
			"and build the kingdom"
		,
			"PATAPON王国围绕生命之树建造 " + '\n' + "神之英雄最早发现生命之树 " + '\n' + 
			"并建造的王国"}
		,
		{"PATAPON like colorful stuff  " + '\n' + "but them is black and white"
		,
			"PATAPON喜欢缤纷的色彩 " + '\n' + "但自己却是黑白的"}
		,
		{"PATAPON want to artist " + '\n' + "but himself is colorblind "
		,
			"PATAPON最想当画家 " + '\n' + "但自己却是色盲"}
		,
		{"Standard-bearer PON from Han ethnic " + '\n' + 
			"he is very lazy " + '\n' + "always stay at home"
		,
			"旗手PON来自汉族 " + '\n' + "他很懒 " + '\n' + "总喜欢宅着不爱走动"}
		,
		{"Archer PON from Mongolian ethnic " + '\n' + 
			"he liked blink " + '\n' + " and pretend cute"
		,
			"射手PON来自蒙古族 " + '\n' + "他很喜欢卖萌 " + '\n' + "时不时的眨下眼睛"}
		,
		{"Warrior PON from Hmong" + '\n' + "he likes to sing " + '\n' + "but tone deaf"
		,
			"战士PON来自苗族 " + '\n' + "他喜欢唱歌 " + '\n' + "但却五音不全"}
		,
		{"Gunslinger PON from the Naxi" + '\n' + "his most admired person is monk "
		,
			"神枪PON来自纳西族 " + '\n' + "他喜欢看西游记 " + '\n' + "总是偷偷的COSPLAY唐僧"}
		,
		{"Get gold " + '\n' + "through repeated challenge" + '\n' + "and the mall to buy"
		,
			"金币不够用时 " + '\n' + "可通过重复攻打关卡 " + '\n' + "或在商城中购买获取"}
		,
		{"In the equipment interface" + '\n' + "can be upgraded to the PON" + '\n' + "Upgraded PON will more stronger "
		,
			"在装备界面可以给PON升级 " + '\n' + "升级后的PON将更加强力 "}
		,
		{"Want to bring more PON play? " + '\n' + "Dilatation army can achieve it" + '\n' + 
			"Total can twice dilatation" + '\n' + "So that more pon go forward together~"
		,
			"想带更多的PON出战？ " + '\n' + "扩容部队就可以实现啦" + '\n' + "一共可以扩容两次哦 " + '\n' + 
			"让更多的pon一起前进吧~"}
		,
		{"Play games at work" + '\n' + "After work play the game" + '\n' + "Dream is to make the game"
		 + '\n' + "Goal is to get through the game, haha~~~"
		,
			"上班做游戏" + '\n' + "下班打游戏" + '\n' + "梦想是做好游戏" + '\n' + "目标是打通游戏，哈哈~~~"}
		,
		{"We most do not want have BUG" + '\n' + "Despite millions of times the test" + '\n' + 
			"Also failed to identify all BUG" + '\n' + "Is our mistake" + '\n' + "I hope god can understand"
		,
			"我们最不希望有BUG的" + '\n' + "尽管经过千万遍测试" + '\n' + "也没能找出所有BUG" + '\n'
			 + "是我们的失误" + '\n' + "希望亲们谅解"}
		,
		{"Everyone loves to make games" + '\n' + "Lifelong pursuit of our dreams" + '\n' + 
			"Every detail of our efforts" + '\n' + "We only hope you like"
		,
			"做出大家都喜欢的游戏" + '\n' + "是我们毕生追求的梦想" + '\n' + "每一个细节都是我们的心血" + '\n' + "只希望亲们能喜欢"}
		,
		{"Playing games is not all happy thing" + '\n' + "We will do what function quarrel" + '\n' + 
			"For people like what upset" + '\n' + 
			"Also because no one paid the hungry belly ......"
		,
			"做游戏并不全是快乐的事" + '\n' + "我们会为做哪些功能而争吵" + '\n' + "会为亲们喜欢什么而苦恼" + '\n' + 
			"也会因木有人付费而饿肚皮……"}
		,
		{"We also want the game can free" + '\n' + "Unfortunately, we are just ordinary people" + '\n' + 
			"We have to make money to eat and look for wife"
		,
			"我们也希望游戏能免费" + '\n' + "可惜我们也只是普通人" + '\n' + "也得赚钱吃饭娶媳"}
		,
		{"We hope PON become better " + '\n' + "If you have any good ideas" + '\n' + "Remember to send us a message" +
		 '\n' +
			"E-MAIL:feedback@studio.example"
		,
			"我们希望PON能变的更好" + '\n' + "如果亲们有好想法" + '\n' + "记得给我们发邮件哦" + '\n' + 
			"E-MAIL:feedback@studio.example"}
		,
		{"We need to be recognized" + '\n' + "If you also like patapon" + '\n' + "Please give us review" + '\n' + 
			"Your support is our creative power"
		,
			"我们是需要被认可的哦" + '\n' + "如果亲们还喜欢patapon" + '\n' + "请赐我们评价吧" + '\n' + "亲的支持是我们创作的动力"}
		,
		{"Everyday,Only first time into hunting level" + '\n' + "Animals falling coins" 
		,"每天第一次刷狩猎关" + '\n' + "小动物们才掉金币" + '\n' + "只要进入就算数哦"}
		
		};
	
	
		/// <summary>
		/// Oath text as one string whose pieces are joined by spaces, with no line breaks. GetOath
		/// returns this field when language 1 is requested.
		/// </summary>
		public static string Oath_Ch = "神之契约 " + 
		"吾立誓成为PATAPON的神明 " + "以重建部落为目标 " + 
		"即使 " + "对节奏没有自信 " + "或是 在途中 " + "想要半途而废时 " +
		 "亦会坚持到底 " + "吾保证遵守此契约 " + "化身PATAPON之神明 " + 
		"至死不渝 " + "特此立誓";
	
	
		/// <summary>
		/// Second oath field, returned by GetOath for language 0. It is also a single string with
		/// no line breaks.
		/// </summary>
		public static string Oath_En = "God of contract " + 
		"I vowed to become PATAPON God " + "Goal to rebuild their homes " + 
		"No self-confidence, " + "even the rhythm " + "Or the way you want to give up halfway " + 
		"Will persist in the end " + "I ensure compliance with this contract " + 
		"Avatar PATAPON the God " + "The death," + "Hereby vow";
	
	
		/// <summary>
		/// Prompts shown when the march is blocked: six rows by two columns, the shape
		/// GetRandomText expects. Length 12 halves to 6, giving rows 0 to 5, and the language picks
		/// the column. The last Chinese entry contains a '\n' that its English counterpart lacks.
		/// </summary>
		public static string[,] GetNotMoveText = new string[,]{
		{"God,there are things stop us!","神呐，有东西阻挡我们！"}
		,{"God adults, do not attack ?","神明大人，不发动攻击吗？"}
		,{"It cann't marching?","无法前进啦?"}
		,{"Destroy obstacles to march","击毁障碍，才能前进哦~~~"}
		,{"Attack it!","发动攻击吧！"}
		,{"Attack: PON PON PATA PON" ,
			"攻击 : " + '\n' + "PON PON PATA PON"}
		};
	
	
		/// <summary>
		/// Long help text in a one-row, two-column table. Column 0, the English side, is empty, so
		/// a language-0 lookup yields empty text. With GetRandomText the bound is Length 2 halved
		/// to 1, so the draw always picks row 0.
		/// </summary>
		public static string[,] GetHelpText = new string[,]{
		{"" ,
			"一个指令为4拍的鼓声组成" + '\n' + 
			"仔细聆听背景节奏" + '\n' + "配合节拍正确敲击4次按键发出指令" + '\n' + 
			"前进之歌: PATA PATA PATA PON" + '\n' + "战斗之歌: PON PON PATA PON" + '\n' + 
			"当正确得输入4拍的指令之后，PON就会行动起来，"+
			"一次行动持续4拍，在行动的4拍中不用输入任何指令，" + 
			"等到PON行动4拍之后必须再次重新输入新的指令，这样PON就可以一直行动了。 "
				+  '\n' + "也就是说整个完整的指令是： "+
				"PON 、PON、 PATA 、PON、停、停、停、停、PON 、PON、 PATA PON、停、停、停、停、……" + '\n'
			+ "小诀窍：升级兵种，扩容部队，保持连击，把握节奏"
		
		}
	
	
		};
	
	
	
		/// <summary>
		/// Credits screen text, index 0 English and 1 Chinese. Each is a single string laid out by
		/// embedded '\n' characters, where two in a row produce a blank line.
		/// </summary>
		public static string[] AboutText = new string[]{
			"PATAPON " + '\n' + '\n' + "Copyright © 2013 Caltatro, Inc. " + '\n' + "All rights reserved.  " + '\n' + '\n' + "Our team" + '\n' + '\n' + "Product:" + '\n' + "Alex , Bea" + '\n' + '\n' + "Programmer:"  + '\n' + "远山清风 , Dario , 小码" + '\n' + '\n' + "Artist:" + '\n' + "阿木 , 豆豆 , Pixel777, 青衫月月,TinyCat" + '\n' + '\n' + "If you have any questions or suggestions please contact us:" + '\n' + "E-mail: feedback@studio.example"
	
		
		,"PATAPON " + '\n' + '\n' + "Copyright © 2013 Caltatro, Inc. " + '\n' + "All rights reserved.  " + '\n' + '\n' + "制作人员" + '\n' + '\n' + "产品：" + '\n' + "Alex , Bea" + '\n' + '\n' + "程序："  + '\n' + "远山清风 , Dario , 小码" + '\n' + '\n' + "美术：" + '\n' + "阿木 , 豆豆 , Pixel777, 青衫月月,TinyCat" + '\n' + '\n' + "有任何问题或者建议，欢迎反馈至：" + '\n' + "E-mail: feedback@studio.example"}
		;
	
		/// <summary>
		/// Confirmation prompts indexed by language. The English entries of NewGameShow and
		/// ToMenuShow are empty strings, so only the Chinese side shows any text.
		/// </summary>
		public static string[] NewGameShow = new string[]{"" ,"是否创建新游戏?"};
		public static string[] ToMenuShow = new string[]{"" ,"是否返回主菜单？"};
		/// <summary>
		/// Button labels indexed by language: 0 English, 1 Chinese.
		/// </summary>
		public static string[] OkShow = new string[]{"Ok" ,"确定"};
		public static string[] CancelShow = new string[]{"Cancel" ,"取消"};
	
	
	
	
	
	
	
		/// <summary>
		/// Flat two-element table where index 0 is English and 1 is Chinese. It holds one reply in
		/// two languages, not a list to pick from.
		/// </summary>
		public static string[] Sunflower = new string[]{
	
		"Why? I was found?","咦？我被发现啦？"
	
		};
	
	
		/// <summary>
		/// Returns a line of the first tutorial by entry index and language. The switch picks the
		/// table (State 0 English, 1 Chinese), and any other State returns null without reading the
		/// index. For State 0 or 1, an index outside 0 to 32 throws IndexOutOfRangeException. The
		/// other two-argument getters below follow the same switch-and-index pattern.
		/// </summary>
		public static string GetPlayerTeachingText_0(int Indext,int State){
			switch(State){
			case 0:
				return playTeachingText_0_En[Indext];
				break;
			
			case 1:
				return playTeachingText_0_Ch[Indext];
				break;
			
			default:
				return null;
				break;
			}
	
		}
	
		/// <summary>
		/// Same switch lookup over playerTeachingText_1_En and _Ch: valid indices are 0 to 21 in
		/// both languages, and any State other than 0 or 1 returns null.
		/// </summary>
		public static string GetPlayerTeachingText_1(int Indext,int State){
			switch(State){
			case 0:
				return playerTeachingText_1_En[Indext];
				break;
	
			case 1:
				return playerTeachingText_1_Ch[Indext];
				break;
	
			default:
				return null;
				break;
			}
		}
	
		/// <summary>
		/// Same switch lookup over the third tutorial tables, whose lengths differ. Language 1
		/// accepts 0 to 14, while language 0 accepts only 0 or 1 and returns an empty string for
		/// either.
		/// </summary>
		public static string GetPlayerTeachingText_2(int Indext,int State){
			switch(State){
			case 0:
				return playerTeachingText_2_En[Indext];
				break;
	
			case 1:
				return playerTeachingText_2_Ch[Indext];
				break;
	
			default:
				return null;
				break;
			}
		}
	
		/// <summary>
		/// Same switch lookup over the fourth tutorial tables. Language 1 accepts 0 to 9; language
		/// 0 accepts only 0 or 1, and both of those entries are empty.
		/// </summary>
		public static string GetPlayerTeachingText_3(int Indext,int State){
			switch(State){
			case 0:
				return playerTeachingText_3_En[Indext];
				break;
	
			case 1:
				return playerTeachingText_3_Ch[Indext];
				break;
	
			default:
				return null;
				break;
			}
		}
	
		/// <summary>
		/// Returns a stage title. The two-language jagged table is rebuilt on every call and read
		/// as [State][Indext]. There is no switch, so a State other than 0 or 1 throws instead of
		/// returning null as GetSceneShowText does. Each title matches the first line of the
		/// SceneShowText entry at the same index apart from small wording and spacing differences,
		/// so both copies need the same edits. For example, State 1 with Indext 4 returns the
		/// Chinese title of the first BOSS stage.
		/// </summary>
		public static string GetSceneTitle(int Indext,int State){
			string[][] GetSceneText=new string[][]{
				new string[]{
					"Coast awake! - Marching Song (Teach level)"
					,"Become a god! -Attacking  Song (Teach level)"
					,"Vengeance - Track WOW (Siege level)"
					,"Stick in the end! - Attacked villages (Defender level)"
					,"Enigmatic giant? - Archer? (BOSS level)"
					,"Through the jungle - Bad weather! (Escape level)"
					,"Early morning hunting - We are hungry! (Hunting level)"
					,"Moving forward - To establish a presence (Siege level)"
					,"The dream space? - New clues (Limit level)"
					,"Dream ahead - Ancient Wise (BOSS level)"
					,"Was raided stronghold - A major crisis (Defender level)"
					,"Mystery Forest - Find entrance(Hunting level)"
					,"Mystery Forest - Outsider entrance(Limit level)"
					,"Time tunnel - Spatiotemporal chaos(Siege level)"
					,"Girl? - Final Warriors(BOSS level)"
					,"Hell's Edge - Vagaries(Escape level)"
					,"Mirage - God, where's this?(Siege level)"
					,"Desert Oasis - Rest, take a break(Hunting level)"
					,"Hold on! -  Warrior's Tribal (Defender level)"
					,"See you again - The resurrection Monster(BOSS level)"
					,"Flame kill - God! Run! (Escape level)"
					,"Dreaming tribe - A false reality(Siege level)"
					,"The eve of battle - Sky covered by gunfire!(Siege level)"
					,"The fate of the encounter - The call of the Tree of Life(BOSS level)"
			
				},
				new string[]{
					"海岸苏醒！--前进之歌(教学关)"
					,"成为神吧！--战斗之歌(教学关)"
					,"复仇的烈火--追踪WOW(攻城关)"
					,"坚守到底！--被袭的村庄(守城关)"
					,"谜样巨人？--神射手？(BOSS关)"
					,"穿越密林--坏天气！(逃跑关)"
					,"清晨狩猎--我们饿啦！(狩猎关)"
					,"稳步向前--建立据点(攻城关)"
					,"盗梦空间？--新线索(限时关)"
					,"梦的前方--远古的智者(BOSS关)"
					,"被突袭的据点--大危机(守城关)"
					,"神秘之森--寻找入口(狩猎关)"
					,"神秘之森--异界入口(限时关)"
					,"时空隧道--混乱时空(攻城关)"
					,"少女？--最后的勇士(BOSS关)"
					,"地狱之边--变幻莫测(逃跑关)"
					,"海市蜃楼--神啊，这是哪？(攻城关)"
					,"荒漠绿洲--休息，休息一会(狩猎关)"
					,"守住！--战士的部落(守城关)"
					,"再相会--复活的神兽(BOSS关)"
					,"火焰的追杀--神啊！冲吧！(逃跑关)"
					,"梦回部落--虚假的现实(攻城关)"
					,"决战前夕--炮火连天！(攻城关)"
					,"宿命的相遇--生命之树的召唤(BOSS关)"
			
				}
			
			};
			
			
			return GetSceneText[State][Indext];
	
		}
	
	
	
		/// <summary>
		/// Returns a full stage introduction: title plus description. Language 0 accepts indices 0
		/// to 23; language 1 accepts 0 to 33, where 24 and above give empty strings; any other
		/// State gives null.
		/// </summary>
		public static string GetSceneShowText(int Indext,int State){
			switch(State){
			case 0:
				return SceneShowText_En[Indext];
				break;
			case 1:
				return SceneShowText_Ch[Indext];
				break;

			default:
				return null;
				break;
			}
		}
	
	
		/// <summary>
		/// Index-and-language lookup over the 13 attack chatter lines. The random overload below
		/// draws an index and passes it here.
		/// </summary>
		public static string GetPlayerAttackText(int Indext,int State){
			switch(State){
			case 0:
				return PlayerAttackText_En[Indext];
				break;
	
			case 1:
				return PlayerAttackText_Ch[Indext];
				break;
	
			default:
				return null;
				break;
			}
		}
	
	
		/// <summary>
		/// Returns a random attack line by drawing an index bounded by the English table and
		/// delegating to the two-argument overload. An unknown State therefore still reaches that
		/// overload's default case and returns null.
		/// </summary>
		public static string GetPlayerAttackText(int State){
	
			System.Random RandomText = new System.Random();
			// Random.Next(0, n) includes 0 and excludes n. With n = 13 it yields 0 to 12, which
			// covers every valid index and never reaches 13.
			int RandomTextIndext = RandomText.Next(0,PlayerAttackText_En.Length);
			return GetPlayerAttackText(RandomTextIndext,State);
		}
	
		/// <summary>
		/// Index-and-language lookup over the 36 marching lines; returns null for any State other
		/// than 0 or 1.
		/// </summary>
		public static string GetPlayerMoveText(int Indext,int State){
			switch(State){
			case 0:
				return PlayerMoveText_En[Indext];
				break;
	
			case 1:
				return PlayerMoveText_Ch[Indext];
				break;
	
			default:
				return null;
				break;
			}
		}
	
	
		/// <summary>
		/// Returns a random marching line: a new System.Random is created per call, Next(0, 36)
		/// gives 0 to 35, and the two-argument overload then picks the language.
		/// </summary>
		public static string GetPlayerMoveText(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,PlayerMoveText_En.Length);
			return GetPlayerMoveText(RandomTextIndext,State);
		}
	
		/// <summary>
		/// Returns a random line for an attack with no target. Unlike the attack and move getters,
		/// it does its own switch. The index is drawn from the six-entry English table before the
		/// language is checked, then used on whichever table State selects; unknown States return
		/// null.
		/// </summary>
		public static string GetPlayerAttackNull(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,PlayerAttackNull_En.Length);
			switch(State){
			case 0:
				return PlayerAttackNull_En[RandomTextIndext];
				break;
	
			case 1:
				return PlayerAttackNull_Ch[RandomTextIndext];
				break;
	
			default:
				return null;
				break;
			}
		}
	
		/// <summary>
		/// Returns a random burning line, with the same structure as GetPlayerAttackNull: an index
		/// from 0 to 4 is drawn from PlayerFire_En.Length, then the switch picks the language.
		/// </summary>
		public static string GetPlayerFire(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,PlayerFire_En.Length);
			switch(State){
			case 0:
				return PlayerFire_En[RandomTextIndext];
				break;
	
			case 1:
				return PlayerFire_Ch[RandomTextIndext];
				break;
	
			default:
				return null;
				break;
			}
		}
	
		/// <summary>
		/// Returns a random flying line: Next(0, 4) yields 0 to 3, which is read from PlayerFly_En
		/// or PlayerFly_Ch.
		/// </summary>
		public static string GetPlayerFly(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,PlayerFly_En.Length);
			switch(State){
			case 0:
				return PlayerFly_En[RandomTextIndext];
				break;
	
			case 1:
				return PlayerFly_Ch[RandomTextIndext];
				break;
	
			default:
				return null;
				break;
			}
		}
	
		/// <summary>
		/// Returns a random victory line from three entries. The draw is bounded by PLayerWin_En,
		/// and language 1 reads PlayerWin_Ch at the same index.
		/// </summary>
		public static string PlayerWin(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,PLayerWin_En.Length);
			switch(State){
				
			case 0:
				return PLayerWin_En[RandomTextIndext];
				break;
				
			case 1:
				return PlayerWin_Ch[RandomTextIndext];
				break;
				
			default:
				return null;
				break;
			}
		}
		
		
			/// <summary>
			/// Each language has a single entry, so Next(0, 1) always returns 0 and the result is a
			/// fixed line per language; unknown States return null.
			/// </summary>
			public static string GetPlayerFerver(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,PlayerFerver_En.Length);
			switch(State){
				
			case 0:
				return PlayerFerver_En[RandomTextIndext];
				break;
				
			case 1:
				return PlayerFerver_Ch[RandomTextIndext];
				break;
				
			default:
				return null;
				break;
			}
		}
	
		
		
			/// <summary>
			/// Returns a random damage line from seven entries per language, with the index drawn
			/// from the English length.
			/// </summary>
			public static string PlayerHurt(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,PlayerHurt_En.Length);
			switch(State){
				
			case 0:
				return PlayerHurt_En[RandomTextIndext];
				break;
				
			case 1:
				return PlayerHurt_Ch[RandomTextIndext];
				break;
				
			default:
				return null;
				break;
			}
		}
	
	
	
		/// <summary>
		/// Returns a random enemy line: Next(0, 13) gives 0 to 12, then the switch picks the
		/// language.
		/// </summary>
		public static string GetEnemySay(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,EnemySay_En.Length);
			switch(State){
	
			case 0:
				return EnemySay_En[RandomTextIndext];
				break;
	
			case 1:
				return EnemySay_Ch[RandomTextIndext];
				break;
	
			default:
				return null;
				break;
			}
		}
	
		/// <summary>
		/// Opening line for set 0: draws 0 or 1 from GunShow0_En's two entries and reads that index
		/// in the chosen language.
		/// </summary>
		public static string GunShow0(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,GunShow0_En.Length);
			switch(State){
				
			case 0:
				return GunShow0_En[RandomTextIndext];
				break;
				
			case 1:
				return GunShow0_Ch[RandomTextIndext];
				break;
				
			default:
				return null;
				break;
			}
		}
	
	
		/// <summary>
		/// Set 0 attack line, drawn from three entries per language.
		/// </summary>
		public static string GunAttack0(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,GunAttack0_En.Length);
			switch(State){
				
			case 0:
				return GunAttack0_En[RandomTextIndext];
				break;
				
			case 1:
				return GunAttack0_Ch[RandomTextIndext];
				break;
				
			default:
				return null;
				break;
			}
		}
	
	
		/// <summary>
		/// Set 1 opening line, drawn from two entries per language.
		/// </summary>
		public static string GunShow1(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,GunShow1_En.Length);
			switch(State){
				
			case 0:
				return GunShow1_En[RandomTextIndext];
				break;
				
			case 1:
				return GunShow1_Ch[RandomTextIndext];
				break;
				
			default:
				return null;
				break;
			}
		}
	
	
		/// <summary>
		/// Set 1 attack line, drawn from three entries per language.
		/// </summary>
		public static string GunAttack1(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,GunAttack1_En.Length);
			switch(State){
				
			case 0:
				return GunAttack1_En[RandomTextIndext];
				break;
				
			case 1:
				return GunAttack1_Ch[RandomTextIndext];
				break;
				
			default:
				return null;
				break;
			}
		}
	
	
		/// <summary>
		/// Set 2 opening line, drawn from two entries per language.
		/// </summary>
		public static string GunShow2(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,GunShow2_En.Length);
			switch(State){
				
			case 0:
				return GunShow2_En[RandomTextIndext];
				break;
				
			case 1:
				return GunShow2_Ch[RandomTextIndext];
				break;
				
			default:
				return null;
				break;
			}
		}
	
		/// <summary>
		/// Set 2 attack line, drawn from three entries per language.
		/// </summary>
		public static string GunAttack2(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,GunAttack2_En.Length);
			switch(State){
				
			case 0:
				return GunAttack2_En[RandomTextIndext];
				break;
				
			case 1:
				return GunAttack2_Ch[RandomTextIndext];
				break;
				
			default:
				return null;
				break;
			}
		}
	
	
		/// <summary>
		/// One entry per language, so the draw is always 0 and the closing line is fixed.
		/// </summary>
		public static string GunEnd2(int State){
			System.Random RandomText = new System.Random();
			int RandomTextIndext = RandomText.Next(0,GunEnd2_En.Length);
			switch(State){
				
			case 0:
				return GunEnd2_En[RandomTextIndext];
				break;
				
			case 1:
				return GunEnd2_Ch[RandomTextIndext];
				break;
				
			default:
				return null;
				break;
			}
		}
	
		/// <summary>
		/// Indexes TimeText directly with the language, so 0 and 1 are the only valid values and
		/// anything else throws instead of returning null.
		/// </summary>
		public static string GetTimeText(int State){
			return TimeText[State];
		}
	
		/// <summary>
		/// Indexes GoldText directly with the language; as with GetTimeText, only 0 and 1 are
		/// valid.
		/// </summary>
		public static string GetGoldText(int State){
			return GoldText[State];
		}
	
		/// <summary>
		/// Returns one of the two oath fields by language: 0 gives Oath_En, 1 gives Oath_Ch, and
		/// anything else gives null.
		/// </summary>
		public static string GetOath(int State){
			switch(State){
				
			case 0:
				return Oath_En;
				break;
				
			case 1:
				return Oath_Ch;
				break;
				
			default:
				return null;
				break;
			}
		}
	
		/// <summary>
		/// Builds a level banner from the level number. Language 0 with Level 5 gives "Level:5",
		/// and language 1 places the number inside Chinese text, giving "第:5关". Any other language
		/// leaves ReturnText at string.Empty, so the caller gets an empty string, not null.
		/// </summary>
		public static string GetSceneStartShow(int State, int Level){
			string ReturnText=string.Empty;
			switch(State){
	
			case 0:
				ReturnText="Level:" + Level + "";
				break;
	
			case 1:
				ReturnText="第:" + Level + "关";
				break;
			}
	
			return ReturnText;
		}
	
		/// <summary>
		/// Builds the end-of-stage result text. Only GameState 3 counts as success; every other
		/// value gives the losing text. For example, language 0 with GameState 3 gives "You Win"
		/// and with 2 gives "You Lose". An unknown language returns an empty string.
		/// </summary>
		public static string GetSceneEndShow(int State, int GameState){
			string ReturnText=string.Empty;
			switch(State){
			case 0:
				if(GameState==(int)GameStateType.Win){
					ReturnText="You Win";
				}else{
					ReturnText="You Lose";
				}
	
				break;
			case 1:
				if(GameState==(int)GameStateType.Win){
					ReturnText="成功过关";
				}else{
					ReturnText="闯关失败";
				}
	
				break;
			}
	
			return ReturnText;
	
		}
	
	
		/// <summary>
		/// Picks a random row from a two-column [row, language] table and returns that row's entry
		/// in the chosen language column. Length on a rectangular array counts every cell, so
		/// halving it gives the row count only when there are exactly two columns. That holds for
		/// the Loding tables, GetNotMoveText and GetHelpText.
		/// </summary>
		public static string GetRandomText(int State, string[,] StateString){
			int Count=StateString.Length;
			System.Random RandomText = new System.Random();
			// Worked example: LodingSceneTitle is 34 by 2, so Length is 68, Count/2 is 34, and
			// Next(0, 34) gives rows 0 to 33. State then selects column 0 or 1; any other State
			// throws.
			int RandomIndext = RandomText.Next(0,Count/2);
			return StateString[RandomIndext, State];
		}
	
	
		/// <summary>
		/// Formats the countdown to the next wave. Language 0 with 12 gives "Next Attack: 12 s",
		/// and language 1 gives the Chinese equivalent with the same number. Unknown languages
		/// return an empty string.
		/// </summary>
		public static string GetDefendText(int Language, int StateTime){
			string ReturnText=string.Empty;
			switch(Language){
			case 0:
				ReturnText="Next Attack: " + StateTime + " s";
				break;
			case 1:
				ReturnText="下一波: " + StateTime + " 秒";
				break;
			}
			return ReturnText;
		}
		
		
		/// <summary>
		/// Returns one of four enemy lines for the first stage. The table is rectangular with
		/// language as the row, [Language, Indext], which is the reverse of the Loding tables.
		/// Indext runs 0 to 3 and Language is 0 or 1; anything outside those ranges throws.
		/// </summary>
		public static string GetLevelOneText (int Language, int Indext)
		{
			
			string[,] ReturnText=new string[,]{
				{
				"That is?" + '\n' + "PATAPON?"
				,"PATAPON" + '\n' + "How there are " + '\n' + "survivors?!"
				,"So bad!" + '\n' + "PATAPON" + '\n' + "Began to action!"
				,"Hurry up!" + '\n' + "Report to King!! "
				},
				{
				"那是?" + '\n' + "PATAPON?"
				,"PATAPON" + '\n' + "怎么还有" + '\n' + "幸存者?!"
				,"不好了" + '\n' + "PATAPON" + '\n' + "开始行动了! "
				,"快去" + '\n' + "报告大王!! "
				}
	
			
			
			};
			
			
			return ReturnText[Language,Indext];
			
		}
		
		
		
		
			/// <summary>
			/// Returns the whole dialogue for one scene in the chosen language: three lines in
			/// order, rather than a single line. Language 0 is English and 1 is Chinese; other
			/// values throw.
			/// </summary>
			public static string[] GetKnifeText (int Language)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"yeah? Standard-bearer PON,You have found the great God adult?"
					,"Gunslinger PON?! God adult!Find the new PON!"
					,"God adult ... thank you for giving us strength, let me join it."
				},
				new string[]{
					"咦?旗手PON，你已经找到伟大的神明大人了吗?"
					,"神枪PON?!神明大人！找到新伙伴啦!"
					,"神明大人…感谢你赐予我们力量，也让我一起加入吧"
				}
				
				};
			
			
			
				return ReturnText[Language];
				
			}
		
		
		
			/// <summary>
			/// Same whole-array lookup as GetKnifeText, with two lines per language.
			/// </summary>
			public static string[] Get1Text (int Language)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"That ...... that ...... I was archer PON, I'm late ......"
					,"Find a archer PON! We have more powerful~~!!"
				},
				new string[]{
				
					"那个……那个……我是射手PON，我来迟了……"
					,"找到射手PON了!我们又更强力了~~!!"
				}
				
				};
			
			
			
				return ReturnText[Language];
				
			}
		
		
		
		
		
		
		
			/// <summary>
			/// Same whole-array lookup, with two lines per language; the Chinese lines contain
			/// extra '\n' breaks that the English lines lack.
			/// </summary>
			public static string[] Get2Text (int Language)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"Wait! Is me, I am a warrior PON!"
					,"Warrior brother!" + '\n' + "Found the warrior PON~ ~~~"
				},
				new string[]{
				
				
					"等等啊!" + '\n' + "是我，" + '\n' + "我是战士PON呐! "
					,"战士大哥!" + '\n' + "发现战士PON啦~~"
				}
				
				
				};
			
			
			
				return ReturnText[Language];
				
			
			}
		
		
		
		/// <summary>
		/// Returns the opening notice-board lines for one stage as an array. The three-level table
		/// is indexed [Language][Level], with 24 levels per language aligned by index with
		/// SceneShowText, so the boss introductions appear at levels 4, 9, 14, 19 and 23. Line
		/// counts can differ between languages for the same level (level 9 has six English lines
		/// and four Chinese), so callers should loop over the returned array's Length rather than a
		/// fixed count. Level must be 0 to 23 and Language 0 or 1.
		/// </summary>
		public static string[] GetBulletinBoardStartText (int Level,int Language)
		{
			string[][][] ReturnText=new string[][][]
			{
				new string[][]{
					new string[]{
						"Listen tips,"
						,"Follow background rhythm"
						,"Learning march！"
					}
					,
					new string[]{
						"Listen tips,"
						,"Follow background rhythm"
						,"Learning attack！"
					}
					,
					new string[]{
						"I am pretty bulletin board "+'\n'+"*^_^*"
						,"I am responsible guidance God forward"
						,"So ...... do not attack me "+'\n'+">_<"
					}
					,
					new string[]{
						"The village was attacked! !"
						,"In the town PATA PATA PATA PON heal life."
					}
					,
					new string[]{
						"Unicorn"
						,"This ancient giant beast has the unbelievable great strength."
						,"Its horn can easily toss a huge rock. "
						,"It is extremely aggressive."
					}
					,
					new string[]{
						"Carefully lightning"
						,"Run quickly! Girl! Hurry up, run!"
					}
					,
					new string[]{
						"Hunting Time"
						,"Enjoy the thrill of hunting~"
						,"One day ,once chance~"
					}
					,
					new string[]{
						"Capture the stronghold,"
						,"To deal with the protracted war for WOW."
					}
					,
					new string[]{
						"This is the curse of WOW"
						,"Be sure to escape the dream within a specified time"
						,"Otherwise it will sleep forever."
						,"To ... the beach ... ah ...... no ... no! !"
					}
					,
					new string[]{
						"Water Dragon Royal"
						,"This King Dragons was made of nine kinds of animals"
						,"and it has all the strengths."
						," From the beginning of creation,"
						,"the world was surrounded by the endless ocean"
						,"and this dragon was the original royal."
					}
					,
					new string[]{
						"Stronghold was raided it!"
						,"Hold the stronghold!"
						,"come on!"
					}
					,
					new string[]{	
						"Yo,welcome back ~"	
						,"Today also rewarding experience~"	
					}
					,
					new string[]{
						"Portal will turn off after three minutes!"
						,"Please arrive as soon as possible!"
					}
					,
					new string[]{
						"Time tunnel turns into mayhem,"
						,"Be careful who the strange stuff."
					}
					,
					new string[]{
						"Hell Girl"
						,"The hatred origins from the people who were buried alive"
						,"four hundred years ago formed this girl."
						,"As a result, she curses everything in the world."
					}
					,
					new string[]{
						"Run quickly! Boy!"
						,"Be Careful!That the lightning and ground fire."
					}
					,
					new string[]{
						"Do not let the warrior rushed too fast."
						,"Watch for falling"
					}
					,
					new string[]{
						"oh? Today to hunt, too?"
						,"God,remember every day come here~"
					}
					,
					new string[]{
						"Stop to WOW"
						,"Guard brother's town!"
					}
					,
					new string[]{
						"Unicorn"
						,"This ancient giant beast has the unbelievable great strength."
						,"Its horn can easily toss a huge rock. "
						,"It is extremely aggressive."
					}
					,
					new string[]{
						"Donn't stay with the flame "
						,"Escape the authorities carefully go marching!"
					}
					,
					new string[]{
						"Not to be confused in the past"
						,"Reconstruction tribal! create the future !"
					}
					,
					new string[]{
						"Grasp frequency of attacks"
						,"Melee attack may be able to successfully~"
					}
					,
					new string[]{
						"Chaos devil"
						,"It was one of the four most ferocious species."
						,"This beast has eyes but is blind;"
						,"has ears but is deaf; "
						," has stomach but not the five vital organs. "
						,"It simply relies on other ferocious alliances."
					}
				},
				new string[][]{
					new string[]{
						"聆听提示"
						,"跟随背景节奏"
						,"学习前进！"
					}
						,
					new string[]{
						"聆听提示"
						,"跟随背景节奏"
						,"学习攻击！"
					}
						,
					new string[]{
						"我是可爱的公告板 " + '\n' + "*^_^*"
						,"由我负责指引神明大人前进哦"
						,"所以……不要打人家了啦 "+ '\n' + ">_<"
					}
						,
					new string[]{
						"村庄被袭击了！！"
						,"在村中PATA PATA PATA PON可以回血哦"
					}
						,
					new string[]{
						"独角蛮"
						,"无肉身的远古巨兽"
						,"力大无比性好争斗"
						,"其独角足以挑起千斤巨石"
					}
						,
					new string[]{
						"小心雷劈"
						,"快跑吧小姑娘，快跑！"
					}
						,
					new string[]{
						"狩猎时间"
						,"尽情享受打猎的快感~"
						,"一天只有一次机会哦~"
					}
						,
					new string[]{
						"夺取据点"
						,"来应对和WOW的持久战"
					}
						,
					new string[]{
						"这是WOW的魔咒"
						,"务必在规定的时间内逃离梦境"
						,"否则将永远沉睡。"
						,"来…海边…啊……不…不！！"
					}
						,
					new string[]{
						"御水蛟龙"
						,"由九种动物合而为一兼备各之所长"
						,"创世之初，世界被无尽的海洋包裹"
						,"蛟龙则是最古老的王族"
					}
						,
					new string[]{
						"据点被突袭啦！"
						,"守住据点！"
						,"加油！"
					}
						,
					new string[]{
						"哟，又来狩猎了？"
						,"今天也请满载而归吧~"
					}
						,
					new string[]{
						"传送门在3分钟后关闭！"
						,"请尽快到达！"
					}
						,
					new string[]{
						"时空隧道变的混乱"
						,"请小心奇怪的玩意们"
					}
						,
					new string[]{
						"地狱少女"
						,"四百年前被村民活埋而死去"
						,"无尽的怨恨形成虚假的实体存于世间"
						,"她怨恨并诅咒世间的一切"
					}
						,
					new string[]{	
						"奔跑吧，少年！"	
						,"小心地上的火和天上的雷电"	
					}
						,
					new string[]{
						"别让战士PON冲的太快"
						,"小心坠落"
					}
						,
					new string[]{
						"哟，今天也来狩猎？"
						,"记得每天都来哦~"
					}
						,
					new string[]{
						"阻止WOW"
						,"守卫兄弟的家！"
					}
						,
					new string[]{
						"独角蛮"
						,"无肉身的远古巨兽"
						,"力大无比性好争斗"
						,"其独角足以挑起千斤巨石"
					}
						,
					new string[]{
						"避免在火焰上停留"
						,"躲开机关小心的前进吧！"
					}
						,
					new string[]{
						"不被过去迷惑"
						,"重建部落创造未来！"
					}
						,
					new string[]{
						"掌握攻击频率"
						,"近身攻也许能成功~"
					}
						,
					new string[]{
						"浑沌魔王"
						,"四凶之一的远古生物"
						,"有目而不见，有两耳而不闻，有腹无五脏"
						,"抵触善人，凭依恶人"
					}
				}
			
			};
			
			return ReturnText[Language][Level];
		}
		
		
		
		
		
		/// <summary>
		/// Returns the full pool of 58 notice-board remarks for one language, aligned by index
		/// between English and Chinese. Entries 26 to 37 are the legend lines, and entries from 44
		/// onward are short greetings. The array is built anew on each call, so changing the
		/// returned array does not affect later calls.
		/// </summary>
		public static string[] GetBulletinBoardText (int Language)
		{
			string[][] ReturnText=new string[][]
			{
				new string[]{
					"Standard-bearer PON will move forward with the march song "
					,"Use the attacking song" + '\n' + "the standard-bearer PON don't move"
					,"Archer PON" + '\n' + "In the army has the longest range"
					,"Archer PON" + '\n' + "Attacks can be issued three bursts"
					,"Archer PON" + '\n' + "HP small but very powerful attack"
					,"Warrior PON" + '\n' + "is worth relying on warriors like tanks"
					,"Warrior PON" + '\n' + "is only to conduct scope of the range attack in army "
					,"Warrior PON" + '\n' + "Thick blood can withstand damage for companion"
					,"Gunslinger PON" + '\n' + "There can retreat into attack capability"
					,"Gunslinger PON" + '\n' + "Monomer has a strong ability to attack"
					,"PON is alive, died of PON not be resurrected"
					,"Defenders war when the city was destroyed  then mission failed"
					,"Defenders war march song can heal life for PON"
					,"Developers wantn't have BUG, \u200B\u200Bhope you can be a lot of understanding"
					,"Each PON are developers of Painstaking care, just hope you like them~"
					,"Developers also have to eat ...... Thank you for support genuine"
					,"Marching song" + '\n' + "PATA PATA PATA PON"
					,"PATAPON only forward and never retreat"
					,"Attacking song" + '\n' + "PON PON PATA PON"
					,"FEVER state in a corresponding increase in attacks"
					,"By adding or upgrading PON to reduce the difficulty "
					,"Each PON attack have a different,  please make reasonable arrange~"
					,"Adjusted to PON's configuration can help pass level"
					,"Get gold, through repeated challenge, and the mall to buy"
					,"You can get a lot of gold off hunting, but hunting only once a day"
					,"PON  into attack state the action is different!"
					,"Legend: PATAPON Kingdom has 56 ethnic"
					,"Legend: PATAPON live on land, sea and sky"
					,"Legend: PATAPON kingdom has six God of heroes"
					,"Legend: God of heroes sleeping in the world"
					,"Legend: The hero will  revive when an emergency kingdom of God "
					,"Legend: PATAPON Kingdom has 5000 years of history"
					,"Legend: PATAPON culture spread to the world"
					,"Legend: PATAPON culture gradually being forgotten by PATAPON"
					,"Legend: PATAPON no gender, not grow old"
					,"Legend: PATAPON born in a magical place"
					,"Legend: PATAPON Kingdom have built around the tree of life"
					,"Legend: God of heroes first discovered the tree of life, and build the kingdom"
					,"PATAPON like colorful stuff but them is black and white"
					,"PATAPON want to artist but himself is colorblind"
					,"Standard-bearer PON from Han ethnic, he is very lazy"
					,"Archer PON from Mongolian ethnic, he liked blink and pretend cute"
					,"Warrior PON from Hmong,He likes to sing, but tone deaf"
					,"Gunslinger PON from the Naxi, his most admired person is monk"
					,"Yo!" + '\n' + "Hello~" + '\n' + "Today is also a wonderful day"
					,"Today~" + '\n' + "I still to help you~"
					,"Well~" + '\n' + "Well~" + '\n' + "GO GO!"
					,"Ah~" + '\n' + "Welcome~"
					,"Hi~" + '\n' + "come on~"
					,"wa!" + '\n' + "GO,GO" + '\n' + "Hurry up!"
					,"yeah~yeah~yeah~" + '\n' + "Good job"
					,"zzz……" + '\n' + "ZZZZ……" + '\n' + " (-o-)... z Z"
					,"Do you like PATAPON?" + '\n' + "remember to review~~" + '\n' + "honey~^_^~"
					,"God~~~" + '\n' + "I remember often to here~~" + '\n' + "honey~~^_^"
					,"Come on~~" + '\n' + "Come on~~~" + '\n' + "You are the best~~"
					,"Do not forget PON can be upgraded~"
					,"Upgraded PON will more stronger ~~~"
					,"Dilatation the army now! PON want more partners~"
				}
			
			,
				new string[]{
					"旗手PON会随着前进之歌一起前进"
					,"使用战斗之歌时，旗手PON不会移动"
					,"射手PON" + '\n' + "在PATAPON军中拥有最长射程"
					,"射手PON" + '\n' + "攻击时能发出三连射"
					,"射手PON" + '\n' + "HP虽然少但威力却十分强大"
					,"战士PON" + '\n' + "是值得依靠坦克般的战士"
					,"战士PON" + '\n' + "是PON军中唯一能进行群攻的"
					,"战士PON" + '\n' + "血厚的它能替同伴抵挡伤害"
					,"神枪PON" + '\n' + "有可进可退的攻击能力"
					,"神枪PON" + '\n' + "具有很强的单体攻击能力"
					,"PON都是有生命的，战死的PON不会复活"
					,"守城关当城被摧毁就算任务失败"
					,"守城关中前进之歌可以给PON回血哦"
					,"开发者最不希望有BUG，希望亲们能多多谅解"
					,"每个PON都是开发者的心血，只希望亲们喜欢~"
					,"开发者也是要吃饭的……感谢大家支持正版"
					,"前进之歌" + '\n' + "PATA PATA PATA PON"
					,"PATAPON一但前进决不会自己退下"
					,"战斗之歌" + '\n' + "PON PON PATA PON"
					,"在FEVER状态下攻击会相应增加"
					,"过关有困难时，可以增加兵数或者升级PON"
					,"每种PON擅长的战斗方式不同，请合理安排哦~"
					,"过关有困难时，可以考虑换不同的PON战斗哦"
					,"获取金币，可通过重复闯关，和在商城中购买"
					,"狩猎关可以获得大量金币，但每天只能狩猎一次"
					,"能否进行攻击，PATAPON的动作是不同的喔!"
					,"传说：PATAPON王国有56个民族"
					,"传说：PATAPON生活在陆地，海里和天上"
					,"传说：PATAPON王国里有6位神之英雄"
					,"传说：神之英雄沉睡在世界各地"
					,"传说：当王国危及时神之英雄会再次苏醒"
					,"传说：PATAPON王国有五千年历史"
					,"传说：PATAPON的文化传播至世界各地"
					,"传说：PATAPON的文化渐渐的被子民所遗忘"
					,"传说：PATAPON没有性别之分，也不会变老"
					,"传说：PATAPON出生于一个神奇的地方"
					,"传说：PATAPON王国围绕生命之树所建造"
					,"传说：神之英雄最早发现生命之树，并建造的王国"
					,"PATAPON喜欢彩色的东西，自己却是黑白的"
					,"PATAPON最想当画家，自己却是色盲"
					,"旗手PON来自汉族，他很懒总喜欢宅着不动"
					,"射手PON来自蒙古族，他很喜欢眨眼卖萌"
					,"战士PON来自苗族，他喜欢唱歌却五音不全"
					,"神枪PON来自纳西族，他最崇拜的人是唐僧"
					,"哟" + '\n' + "又碰面了" + '\n' + "今天也是欢乐的一天"
					,"今天" + '\n' + "我也会" + '\n' + "好好替你加油哦"
					,"好啊" + '\n' + "好啊" + '\n' + "上吧"
					,"哟" + '\n' + "来啦~"
					,"嗨~" + '\n' + "今天也要" + '\n' + "好好努力哦~"
					,"哇" + '\n' + "上吧，上吧" + '\n' + "快上吧!"
					,"耶~耶~耶~" + '\n' + "干得不赖吗?"
					,"zzz……" + '\n' + "ZZZZ……" + '\n' + " (-o-)... z Z"
					,"你喜欢PATAPON吗?" + '\n' + "记得给评价哦~~" + '\n' + "亲~^_^~"
					,"客官~~~" + '\n' + "记得常来哦~~" + '\n' + "亲~~^_^"
					,"加油~~" + '\n' + "加油~~~" + '\n' + "你是最棒的啦~~"
					,"别忘了PON可以升级哦~"
					,"升级后的PON会变更强力~~~"
					,"扩容军队吧！PON要想更多伙伴~"
				}
			
			};
			
			
			return ReturnText[Language];
		}
		
		
		
		
		/// <summary>
		/// Builds five BossShowText objects and returns the one at Indext, so only 0 to 4 are
		/// valid. Each constructor call receives six string[][] groups; every group holds the
		/// English lines at [0] and the Chinese lines at [1], with equal counts inside a group. All
		/// five objects are created on every call, though only one is returned. The fourth object's
		/// second and third groups repeat the first object's.
		/// </summary>
		public static BossShowText GetBossShowText(int Indext)
		{
			BossShowText[] ReturnText=new BossShowText[]
			{
				new BossShowText(
					new string[][]{
						new string[]
						{
							"I did not"+'\n'+" expect there PATAPON survivors??"
							,"OH，Baby"+'\n'+"Ready okay?"
						},
						new string[]
						{
							"没想到PATAPON"+'\n'+"还有幸存者?"
							,"OH，Baby"+'\n'+"舒展好筋骨了吗?"
						}
					}
				
				,
					new string[][]{
						new string[]
						{
							"OH,I killed you"
							,"Pegasus Meteor Hammer"+'\n'+"OH,OH~~"
						},
						new string[]
						{
							"OH,我要砸死你!"
							,"天马流星锤!"+'\n'+"OH,OH~~"
						}
					}
				
				,
					new string[][]{
						new string[]
						{
							"OH~"+'\n'+"Reward you a hug!"
							,"The embrace of love!"+'\n'+"yeah~~"
						},
						new string[]
						{
							"OH~"+'\n'+"赏你们个拥抱吧!"
							,"爱的怀抱!"+'\n'+"咦耶~~"
						}
					}
				
				,
					new string[][]{
						new string[]
						{
							"Baby~~"+'\n'+"Too weak~~"
							,"OH,NO,"+'\n'+"This is you playing kids picnic?"
							,"Donn't kidding!"+'\n'+"So fragile attack!"
						},
						new string[]
						{
							"Baby~~"+'\n'+"太弱了~~"
							,"OH,NO,"+'\n'+"这是在玩家家酒吗?"
							,"别开玩笑了!"+'\n'+"如此脆弱的攻击"
						}
					}
				
				,	
					new string[][]{
						new string[]
						{
							"OH,NO,"+'\n'+"I will never fall!"
							,"What?"+'\n'+"Fire weakened?"+'\n'+"Baby?"
							,"No attack,"+'\n'+"no chance~OH~"
						},
						new string[]
						{
							"OH,NO,"+'\n'+"我绝不会倒下!"
							,"怎么?"+'\n'+"火力变弱了?"+'\n'+"Baby?"
							,"不进攻"+'\n'+"就没机会了哦~OH~"
						}
					}
				
				,
					new string[][]{
						new string[]
						{
							"OH,God,"+'\n'+"You think this is over?"
							,"Growth in"+'\n'+"pain and blood in it!"
							,"Baby"+'\n'+"Look forward to our next meet..."+'\n'+"OHOH~~"
						},
						new string[]
						{
							"OH,God,"+'\n'+"以为这样就结束了吗?"
							,"在痛苦"+'\n'+"与鲜血中成长吧!"
							,"Baby"+'\n'+"期待我们的再会吧…"+'\n'+"OHOH~~"
						}
					}
				)
					
					
				,new BossShowText(
					new string[][]{
						new string[]
						{
							"... Help ...me ... ah!!"+'\n'+"... finally come ......"
							,"Woo ah!! ...…"+'\n'+"Dragon King in this!"+'\n'+"Go to die!"
						}	
						,
						new string[]
						{
							"…救…我……啊!!"+'\n'+"…终于来了……"
							,"呜啊！！…"+'\n'+"龙王在此!"+'\n'+"尔等受死!"
						}
					}
				,
					new string[][]{
						new string[]
						{
							"Who dares to"+'\n'+"battle three hundred"+'\n'+"rounds with me?!!!"
							,"Can You catch?~"
						}	
						,
						new string[]
						{
							"谁敢与我"+'\n'+"大战三百回合?!!!"
							,"尔等可接好了~"
						}
					}
				,
					new string[][]{
						new string[]
						{
							"Green Poison Sea"+'\n'+"Bury thousands of enemy!"
							,"The lifetime all the"+'\n'+" sins will into ashes!"
						}	
						,
						new string[]
						{
							"绿色毒海"+'\n'+"葬敌万千!"
							,"浮生罪业"+'\n'+"皆归灰烬!"
						}
					}
				,
					new string[][]{
						new string[]
						{
							"Cut off your head"+'\n'+" such items out of your pocket!"
							,"Do you dare to accept my challenge?"
							," Open your eyes!!"
						}	
						,
						new string[]
						{
							"取汝首级"+'\n'+"犹如探囊取物!"
							,"尔等敢应战否?"
							,"汝等给我看好了!"
						}
					}
				,
					new string[][]{
						new string[]
						{
							"Who is dare to stop me?!"
							,"Villains "+'\n'+"dare  tohurt me!"
							,"Ah!"+'\n'+"This is just some small tricks!"
						}	
						,
						new string[]
						{
							"谁能挡我?!"
							,"鼠辈"+'\n'+"胆敢伤我!"
							,"哼"+'\n'+"此小计耳!"
						}
					}
				,
					new string[][]{
						new string[]
						{
							"Hopeless situation…"+'\n'+"I can not protect myself"
							,"Your kindness…"+'\n'+"I can't have something to return."
							,"I only tell you,"+'\n'+"You can find something"+'\n'+"in front of the outsider"
						}	
						,
						new string[]
						{
							"大势已去"+'\n'+"吾不能自保矣"
							,"汝救命之恩"+'\n'+"吾无以为报"
							,"仅告之"+'\n'+"前方异界"+'\n'+"有汝苦寻之物"
						}
					}
				
				)
					
			,new BossShowText(
					new string[][]{
						new string[]
							{
								"Hey he he ~ ~"+'\n'+"Cute ants were ~"+'\n'+"Welcome ~ ~"
								,"Do you want to die?……"+'\n'+"try once it?"	
							}
						,
						new string[]
							{
								"咦嘻嘻~~"+'\n'+"可爱的蝼蚁们~"+'\n'+"欢迎欢迎~~"
								,"想死一次……"+'\n'+"试试吗?"	
							}
						}
					
						,
					new string[][]{
						new string[]
							{
								"Hey he he……"+'\n'+"Flying~"+'\n'+"Haunted by the smell of death~~"
								,"Whirligig  ~"+'\n'+"With blood and flesh color~~"+'\n'+"Hey he he……"
							}
						,
						new string[]
							{
								"咦嘻嘻~~"+'\n'+"飞舞吧~"+'\n'+"萦绕着死亡的气息~~"
								,"旋转吧~"+'\n'+"带着血与肉的色彩~~"+'\n'+"咦嘻嘻……"
							}
						}
						
						,
					new string[][]{
						new string[]
							{
								"Hey he he……"+'\n'+"Laughing!"+'\n'+"Pain and itching in hell!"
								,"Hey~~~~"+'\n'+"Let me fascinated shouts~he he……"
							}
						,
						new string[]
							{
								"咦嘻嘻~~"+'\n'+"欢笑吧!"+'\n'+"在痛与痒的地狱中!"
								,"咦~~~~"+'\n'+"那让人心醉的呼喊~嘻嘻……"
							}
						}
						
						,
					new string[][]{
						new string[]
							{
								" Want to know "+'\n'+"the taste of death?"+'\n'+"Hey he he……"
								,"Struggling with it!"+'\n'+"In the blood and the dark abyss~~~"
								,"Hey he he~~"+'\n'+"Painful look really exciting~~~"
							}
						,
						new string[]
							{
								"想知道"+'\n'+"死亡的滋味吗?"+'\n'+"咦嘻嘻……"
								,"挣扎吧！"+'\n'+"在血和暗的深渊里~~~"
								,"咦嘻嘻~~~"+'\n'+"痛苦模样真让人兴奋~~~"
							}
						}
						
						,
					new string[][]{
						new string[]
							{
								"Nasty ants!"+'\n'+"Dare hurt me!!"
								,"Hey he he he he!!"+'\n'+"Unforgiven!!"
								,"Try Hell Girl calendar harm it!"+'\n'+"Hey he he……"
							}
						,
						new string[]
							{
								"可恶的蝼蚁"+'\n'+"竟敢伤我!!"
								,"咦嘻嘻嘻嘻!!!"+'\n'+"不可饶恕!!"
								,"尝尝地狱少女的历害吧!"+'\n'+"咦嘻嘻……"
							}
						}
						
						,
					new string[][]{
						new string[]
							{
								"Hey… he…he…"+'\n'+"This is"+'\n'+"taste of death?"
								,"Tree of Life?"+'\n'+"You can not get the New World!"
								,"Hey he he……"+'\n'+"So funny"
							}
						,
						new string[]
							{
								"咦…嘻嘻……"+'\n'+"这就是"+'\n'+"死亡的滋味吗?"
								,"生命之树?"+'\n'+"你们连新世界都到不了!"
								,"咦嘻嘻……"+'\n'+"太可笑了"
							}
						}
					
					)
					
					
				,new BossShowText(
					new string[][]{
						new string[]
							{
								"OH,My,Baby，"+'\n'+"I'm waiting for you a long time ......"
								,"Let me see you grow!"+'\n'+"READY?"
							}
						,
						new string[]
							{
								"OH,My,Baby，"+'\n'+"我等你们好久了……"
								,"让我看看你们的成长吧!"+'\n'+"READY?"
							}
						
						}
						
					,
					new string[][]{
						new string[]{
							"OH,I killed you"
							,"Pegasus Meteor Hammer"+'\n'+"OH,OH~~"
						}
						,
						new string[]{
							"OH,我要砸死你!"
							,"天马流星锤!"+'\n'+"OH,OH~~"
						}

					}
					,
					new string[][]{
						new string[]{
							"OH~"+'\n'+"Reward you a hug!"
							,"The embrace of love!"+'\n'+"yeah~~"
						}
						,
						new string[]{
							"OH~"+'\n'+"赏你们个拥抱吧!"
							,"爱的怀抱!"+'\n'+"咦耶~~"
						}

					}
					,
					new string[][]{
						new string[]
							{
								"OH,no"+'\n'+"Too weak ......"+'\n'+"Even if you grow this?"
								,"This capability?"+'\n'+"Go to the New World?!"+'\n'+"MY，God! "
								,"Baby? "+'\n'+"This is ... this is ... "+'\n'+"the tickle you?!"
							}
						,
						new string[]
							{
								"OH,no"+'\n'+"太弱了……"+'\n'+"你们这就算成长?"
								,"这点能耐?"+'\n'+"去新世界?!"+'\n'+"MY，God! "
								,"Baby? "+'\n'+"这是…这是…"+'\n'+"在挠痒痒吗?!"
							}
						
						}
					,
					new string[][]{
						new string[]
							{
								"OH,Baby? "+'\n'+"This is ……"+'\n'+"a waste of my time to do?!"
								,"也许"+'\n'+"I should also seriously ......"+'\n'+"No……"
								,"Come~"+'\n'+"Do you have the ability to beat me?"
							}
						,
						new string[]
							{
								"OH,Baby? "+'\n'+"这是在……"+'\n'+"浪费我时间吗?!"
								,"也许"+'\n'+"我也该认真了……"+'\n'+"No……"
								,"Come~"+'\n'+"有打倒我的"+'\n'+"本事吗?"
							}
						
						}
					,
					new string[][]{
						new string[]
							{
								"Baby……Go"+'\n'+"Back to the place where you were born ......"
								,"Through ... "+'\n'+"in front of the castle ... "+'\n'+"go ......"
								,"…OH…PATA…"+'\n'+"My mission ......"+'\n'+"Completed ......"
							}
						,
						new string[]
							{
								"Baby……Go"+'\n'+"回你们出生的地方……"
								,"穿过…"+'\n'+"前方城堡…"+'\n'+"去吧……"
								,"…OH…PATA…"+'\n'+"我的使命……"+'\n'+"完成了……"
							}
						
						}
						
						)	
						
						
				,new BossShowText(
					new string[][]{
						new string[]
						{
							"Occasional visitors…"+'\n'+"Welcome home……"+'\n'+"PATAPON"
							,"Tree of Life"+'\n'+"is mine"+'\n'+"Never expect snatched it!"
						}
						,
						new string[]
						{
							"稀客…稀客…"+'\n'+"欢迎回家……"+'\n'+"PATAPON"
							,"生命之树"+'\n'+"已为吾所控"+'\n'+"休想夺取!"
						}
					}
				,
					new string[][]{
						new string[]
						{
							"Crushed you!"+'\n'+"Why fear the power of ants!"
							,"Can you withstand my weight ?"
						}
						,
						new string[]
						{
							"压扁汝等!"+'\n'+"蝼蚁之力"+'\n'+"何为惧!"
							,"吾之重?"+'\n'+"汝等岂能承受?"
						}
					}
					,
					new string[][]{
						new string[]
						{
							"Thor support me!!"+'\n'+"Everything become Ashes!! "
							,"God is my control!"+'\n'+"Dare to do to comply with fate?!"
						}
						,
						new string[]
						{
							"雷公助我!"+'\n'+"化万物为灰烬!! "
							,"天为我所控"+'\n'+"敢听天命否?!"
						}
					}
					,
					new string[][]{
						new string[]
							{
								"This world"+'\n'+" overweening!"
								,"My kingdom powers "+'\n'+"how can you challenge!"
								,"those who submit will prosper"+'\n'+"those who resist shall perish!"
							}
						,
						new string[]
							{
								"普天之下"+'\n'+"唯我独尊!"
							,"吾之王权"+'\n'+"岂容汝等挑战!"
							,"顺我者昌"+'\n'+"逆我者亡!"
							}
						}
					,
					new string[][]{
						new string[]
							{
								"Should not"+'\n'+"I fail? "+'\n'+"NO!!"
								,"What is destiny?!"+'\n'+"I am Celestial!!"
								,"Fail?!"+'\n'+"There are no second!"
							}
						,
						new string[]
							{
								"难道"+'\n'+"我会失败吗? "+'\n'+"不可能!!"
								,"何为天命?!"+'\n'+"吾即是天!!"
								,"失败?!"+'\n'+"不会有第二次!"
							}
						}
					,
					new string[][]{
						new string[]
							{
								"Unexpectedly……"+'\n'+"Again…"+'\n'+"Defeat at your hands ......"
								,"Really..."+'\n'+"Really..."+'\n'+"difficult to defy fate?!"
								,"AH!!Hateful…"+'\n'+"PATAPON!!"+'\n'+"AH!!……"
							}
						,
						new string[]
							{
								"没想到……"+'\n'+"又一次…"+'\n'+"败在汝等手上……"
								,"难道"+'\n'+"真是……"+'\n'+"天命难违?!"
								,"啊!!可恶的"+'\n'+"PATAPON一族!!"+'\n'+"啊!!……"
							}
						}
						
						
						)
						
						
			
			};
			
			return ReturnText[Indext];
		}
		

		

		/// <summary>
		/// Returns enemy taunts for a stage type as an array, indexed [Language][StateLevel] with
		/// StateLevel 0 to 4. Slots 1 and 4 are empty arrays in both languages, so a caller must
		/// check Length before picking a line. Slot 0 has 15 lines, slot 2 has 15 and slot 3 has
		/// 10, in both languages.
		/// </summary>
		public static string[] NpcLevelText (int StateLevel,int Language)
		{
			string[][][] ReturnText=new string[][][]{
					new string[][]
							{
								new string[]{
									"PATAPON" + '\n' + "How will come " + '\n' + "to invade us !"
									,"Ants！" + '\n' + "Now go back to your lair!"
									,"Do you want to beat us?" + '\n' + "Too presumptuous!"
									,"Breaks against?" + '\n' + "PATAPON……" + '\n' + "You so sadly and ridiculous"
									,"WOW's territory" + '\n' + "Is inviolable!"
									,"Surrender…" + '\n' + "We Surrender……"
									,"PATAPON coming" + '\n' + "PATAPON coming!!"
									,"Stop them!"
									,"ah ~Only in this way  ~ really disappointed!"
									,"OH! NO! Would be lose……!"
									,"Too ... Too weak ... ... PATAPON are too weak ... ..."
									,"Why ...How could ... "
									,"Don't hit my face ... ..."	+ '\n' + ">_<"
									,"Yametei~~~!!!"	+ '\n' + "~>_<~"
									,"kneel!"	+ '\n' + "Useless waste!!"
									
								},
								new string[]{
								},
								new string[]{
									"Sidaluanjian?" + '\n' + "Wealthy?" + '\n' + "Have the background?!"
									,"Protection fees to the~~"
									,"Hateful nail households!"
									," Go to see God that together with your tribe !"
									,"Struggling bar!" + '\n' + "Were ants on " + '\n' + "a hot pan……"
									,"Surrender!" + '\n' + "Your world " + '\n' + "without hope!!"
									,"Inexcusable!PATAPON" + '\n' + "PATAPON inexcusable!"
									,"Go to die!PATAPON!!"
									,"Temporary retreat... ... retreat!Hurry up!"
									,"Kill kill! Kill kill!"
									,"Struggling bar!" + '\n' + "Let your tribe destruction……"  + '\n' + "again!"
									,"Everywhere under the sun all my WOW!~~" 
									,"Yametei~~~!!!"
									,"Too ... Too weak ... ... PATAPON are too weak ... ..."
									,"ah ah ah~" + '\n' + "Absolutely not rival~~~"
								},
								new string[]
								{
									"Escape quickly!" + '\n' + "Oh, be careful arrows~~"
									,"Escape!" + '\n' + "This is your" + '\n' + "way of life"
									,"Go back!" + '\n' + "You tattered of home!" 
									,"Escape!" + '\n' + "Sadly prey~"
									,"Escape is your " + '\n' + "only way……"
									,"Yeah ~ ~ PATAPON escape look so cute"
									,"Only " + '\n' + "escape PATAPON~~"
									,"Lalala~~"  + '\n' + "Escape quickly!~~~"
									,"Strange Uncle~~"  + '\n' + "Coming~~~" + '\n' + "@_@"
									,"Repent!" + '\n' + "Pay the price for your ignorance!"
	
								
								}
								,
								new string[]{
									
								}
								
							}
						
						,
						new string[][]
							{
								new string[]{
									"PATAPON" + '\n' + "怎么会来" + '\n' + "侵略我们!"
									,"蝼蚁们" + '\n' + "滚回你们的巢穴吧!"
									,"想打倒我们?" + '\n' + "太自不量力了"
									,"以卵击石?" + '\n' + "可悲可笑的" + '\n' + "PATAPON……"
									,"WOW的领土" + '\n' + "是不容侵犯的!"
									,"投降…" + '\n' + "我投降好了……"
									,"PATAPON 来了" + '\n' + "PATAPON 来了!!"
									,"阻止他们!"
									,"只有这样啊~" + '\n' + "真失望~!"
									,"咦呀哒!" + '\n' + "快输掉了啦!"
									,"太…太弱了……" + '\n' + "PATAPON太弱了……"
									,"索呐……" + '\n' + "怎么会!"
									,"别打我脸……"	+ '\n' + ">_<"
									,"雅灭蝶~~~!!!"	+ '\n' + "~>_<~"
									,"跪倒吧!" + '\n' + "没用的渣滓!!"

								}
								,
								new string[]{
								}
								,
								new string[]{
									"私搭乱建?" + '\n' + "有钱" + '\n' + "有后台吗?!"
									,"收保护费的来咯~~" 
									,"可恶的丁字户!"
									,"和你们的部落一快去见上帝吧!" 
									,"挣扎吧!"  + '\n' + "热锅上的" + '\n' + "蝼蚁们……"
									,"投降吧…" + '\n' + "你们的世界" + '\n' + "不存在希望!!"
									,"不可原谅PATAPON" + '\n' + "PATAPON不可原谅!"
									,"受死吧PATAPON!!"
									,"暂时" + '\n' + "暂时撤退……" + '\n' + "快撤退!"
									,"杀呀!" + '\n' + "杀呀!" 
									,"挣扎吧!"  + '\n' + "让你们的部落再一次……"  + '\n' + "覆灭!"
									,"普天之下" + '\n' +"莫非WOW土!~~"
									,"雅灭蝶~~~!!!"
									,"太…" + '\n' + "太弱了……" + '\n' + "PATAPON太弱了……"
									,"咦呀~" + '\n' + "完全不是敌手嘛~~~"
								}
								,
								new string[]{
									
									 "快逃吧!" + '\n' + "小心乱箭哦~~"
									,"逃啊!" + '\n' + "这才是" + '\n' + "你们的生存方式"
									,"滚回" + '\n' + "你们破烂的" + '\n' + "故乡去吧!"
									,"逃跑吧!" + '\n' + "可悲的猎物们~"
									,"逃亡是你们" + '\n' + "唯一的出路……"
									,"呀~~PATAPON逃跑的样子好可爱哟~~"
									,"只会" + '\n' + "逃跑的PATAPON~~"
									,"啦啦啦~~"  + '\n' + "快逃跑吧~~~"
									,"怪蜀黍~~"  + '\n' + "来咯~~~" + '\n' + "@_@"
									,"忏悔吧!" + '\n' + "为你们的无知" + '\n' + "付出代价!"
								
								}
								,
								new string[]{
									
								}
								
							}


};
			
			
			return ReturnText[Language][StateLevel];
		}
		
		
		/// <summary>
		/// Label for the highest combo count, by language; the number itself is not part of the
		/// string.
		/// </summary>
		public static string GetMaxFerverCont(int Language)
		{
			
			
			string[] ReturnText=new string[]{
				"Ferver:" , "最高连击数:"
			};
			
			return ReturnText[Language];
		}

		/// <summary>
		/// Health label by language, 0 English and 1 Chinese; other values throw.
		/// </summary>
		public static string GetHpText(int Language)
		{
			
			
			string[] ReturnText=new string[]{
				"HP" , "生命"
			};
			
			return ReturnText[Language];
		}

		/// <summary>
		/// Attack-strength label by language, 0 English and 1 Chinese; other values throw.
		/// </summary>
		public static string GetForceText(int Language)
		{
			
			
			string[] ReturnText=new string[]{
				"Force" , "攻击"
			};
			
			return ReturnText[Language];
		}
	
	
			
			
			/// <summary>
			/// Shop messages indexed [Language][Indext], ten per language in the same order. 0 is
			/// success, 1 over the unit limit, 2 and 3 identical balance messages, 4 failure, and 5
			/// buy a unit first. 6 and 7 report expansion and upgrade success and end in a cost
			/// label with no amount. 8 is limit reached with too little gold to expand, and 9 too
			/// little gold to buy a unit.
			/// </summary>
			public static string GetShopText (int Language,int Indext)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"Operation Successful!"
					,"Limit the number of PON,please expansion~"
					,"Insufficient balance"
					,"Insufficient balance"
					,"Operation failed"
					,"Please buy PON"
					,"Expansion successful!Cost:"
					,"Upgrade successful!Cost:"
					,"Limit the number of PON, expansion of less than"
					,"Buy PON gold nadequate"
				},
				new string[]{
					"操作成功"
					,"PON数超限,请扩容~"
					,"余额不足"
					,"余额不足"
					,"操作失败"
					,"请先购买PON"
					,"扩容成功,花费"
					,"升级成功,花费"
					,"PON数超限,扩容金币不足"
					,"购买PON金币不足"				
				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}

		/// <summary>
		/// Currency words indexed [Language][Indext]: 0 and 2 are gold, 1 and 3 are diamonds. In
		/// Chinese, entries 0 and 1 add a request to top up, while 2 and 3 are the bare word; the
		/// English side uses the bare word for all four.
		/// </summary>
		public static string GetShopNext (int Language,int Indext)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"Gold","Diamond","Gold","Diamond"
				},
				new string[]{
					"金，请充值~","钻，请充值~","金","钻"
				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}

		/// <summary>
		/// Health-bar captions: index 0 for the town and 1 for the boss; the boss caption is
		/// identical in both languages.
		/// </summary>
		public static string GetHpShowText (int Language,int Indext)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"Town","Boss"
				},
				new string[]{
					"城","Boss"
				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}

		
		
		/// <summary>
		/// Full-combo achievement text: index 0 has no reward, 1 names a 100-gold reward and 2 a
		/// 50-gold reward. The amounts exist only as text; nothing here grants them.
		/// </summary>
		public static string GetAllFerverText (int Language,int Indext)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
					"All Ferver",
					"All Ferver(Reward100G)",
					"All Ferver(Reward50G)"
				},
				new string[]{
					"成就：全程连击!",
					"成就：全程连击! (奖励100金)",
					"成就：全程连击! (奖励50金)"
				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}


		
		/// <summary>
		/// Suffix naming where gold came from: index 0 marks a stage reward and 1 a pickup. Both
		/// strings include their own parentheses.
		/// </summary>
		public static string GetAddGoldText (int Language,int Indext)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"(Reward)","(Pick up)"
				},
				new string[]{
					"(过关奖励)","(拾取)"
				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}



		/// <summary>
		/// Wave label by language; it ends in a separator so that a number can follow it directly.
		/// </summary>
		public static string GetWave (int Language)
			{
				
				string[] ReturnText=new string[]{
				
				
					"Wave: " , "波次:"	
				};
			
			
			
				return ReturnText[Language];
				
			}


		
		/// <summary>
		/// Closing credits indexed [Language][Indext], with ten entries (0 to 9) per language.
		/// Entry 0 is the closing lines; entries 1 to 9 each begin with a role heading, a '\n' and
		/// a name, followed by remarks. The number of lines differs between entries (entry 9 has
		/// only the heading), so read the returned array's Length.
		/// </summary>
		public static string[] GetEndPlayerShow(int Indext, int Language)
			{
				
				string[][][] ReturnText=new string[][][]{
				
				new string[][]{
					new string[]{
					
						"You being born in the me"+'\n'+"You are me."
						,"I am the root of life…………"
					},
				
				
					new string[]{
								"☆Product☆"+'\n'+"Alex"
								,"追求品质"+'\n'+"成就梦想"
					},
					new string[]{
								"☆Product☆"+'\n'+"Bea"
								,"The world is not beautiful,but therefore it is"
					},
					new string[]{
								"☆Lead Programmer☆"+'\n'+"远山清风"
								,"我爱我的小老婆~林小美! "
					},
					new string[]{
								"☆Lead 3D Engineer☆"+'\n'+"阿木"
								 ,"啊？"
								,"哦！！………… "
					},
					new string[]{
								"☆Artist☆"+'\n'+"调皮豆豆"
								,"我就是豆豆！"
								,"豆豆的豆！豆豆的豆！"
					},
					new string[]{
								"☆Artist☆"+'\n'+"Pixel777"
								,"人形自走画图机，全自动系统"
								,"只需要投入现金，就能自动施行:"
								,"吃饭、睡觉、玩游戏等机能，"
								,"方便快捷，现在订购还有优惠~"
								,"额外附赠吐糟功能，包邮哦亲！"
					},
					new string[]{
								"☆Programmer☆"+'\n'+"Dario"
								,"善人者，不善人之师；"
								,"不善人者，善人之资。"
					},
					new string[]{
								"☆Programmer☆"+'\n'+"小码"
								,"宅若久时天然呆，呆到深处自然萌"
					},
					new string[]{
								"☆Special Thanks☆"+'\n'+"青衫月月，TinyCat"
					}
				
				
				},new string[][]{
					new string[]{

						"汝源于吾"+'\n'+"汝即是吾"
						,"吾为生命之根…………"
					},
					new string[]{
								"☆产品☆"+'\n'+"Alex"
								,"追求品质"+'\n'+"成就梦想"
					},
					new string[]{
								"☆产品☆"+'\n'+"Bea"
								,"世界并不完美，却因此而美丽"
					},
					new string[]{
								"☆主程序☆"+'\n'+"远山清风"
								,"我爱我的小老婆~林小美! "
					},
					new string[]{
								"☆主3D设计师☆"+'\n'+"阿木"
								 ,"啊？"
								,"哦！！………… "
					},
					new string[]{
								"☆美术☆"+'\n'+"调皮豆豆"
								,"我就是豆豆！"
								,"豆豆的豆！豆豆的豆！"
					},
					new string[]{
								"☆画图的☆"+'\n'+"Pixel777"
								,"人形自走画图机，全自动系统"
								,"只需要投入现金，就能自动施行:"
								,"吃饭、睡觉、玩游戏等机能，"
								,"方便快捷，现在订购还有优惠~"
								,"额外附赠吐糟功能，包邮哦亲！"
					},
					new string[]{
								"☆程序☆"+'\n'+"Dario"
								,"善人者，不善人之师；"
								,"不善人者，善人之资。"
					},
					new string[]{
								"☆程序☆"+'\n'+"小码"
								,"宅若久时天然呆，呆到深处自然萌"
					},
					new string[]{
								"☆特别鸣谢☆"+'\n'+"青衫月月，TinyCat"
					}
				
				
				}
				
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}


		
		
		
		
		
		/// <summary>
		/// Command reference indexed [Language][Indext]. Index 0 shows the march chant alone, and 1
		/// adds the attack chant on a second line. Index 2 shows the same PATA PATA PATA PON
		/// sequence labelled as healing instead of marching, above the attack chant.
		/// </summary>
		public static string GetShowPataPon (int Language,int Indext)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"[ffffff]MARCH :[-] [efb300]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]",
					"[ffffff]MARCH :[-] [efb300]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]" + '\n' + "[ffffff]ATTACK :[-] [ff0f1b]PON[-]    [ff0f1b]PON[-]     [efb300]PATA[-]   [ff0f1b]PON[-]",
					"[ffffff]ADD HP :[-] [efb300]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]" + '\n' + "[ffffff]ATTACK :[-] [ff0f1b]PON[-]    [ff0f1b]PON[-]     [efb300]PATA[-]   [ff0f1b]PON[-]"
				
				},
				new string[]{
					"[ffffff]前进 :[-] [efb300]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]",
					"[ffffff]前进 :[-] [efb300]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]" + '\n' + "[ffffff]攻击 :[-] [ff0f1b]PON[-]    [ff0f1b]PON[-]     [efb300]PATA[-]   [ff0f1b]PON[-]",
					"[ffffff]回血 :[-] [efb300]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]" + '\n' + "[ffffff]攻击 :[-] [ff0f1b]PON[-]    [ff0f1b]PON[-]     [efb300]PATA[-]   [ff0f1b]PON[-]"

				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}


		/// <summary>
		/// March chant progress: index k switches the first k beats to the second tag, from none at
		/// 0 to all four at 4. For example, index 2 shows the first two PATA with the new tag while
		/// the third PATA and the PON keep their original tags.
		/// </summary>
		public static string GetShowPaText (int Language,int Indext)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"[ffffff]MARCH :[-] [efb300]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]MARCH :[-] [00ff00]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]MARCH :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]MARCH :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]MARCH :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PON[-]"
				},
				new string[]{
				
				
					"[ffffff]前进 :[-] [efb300]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]前进 :[-] [00ff00]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]前进 :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]前进 :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]前进 :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PON[-]"

				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}



		/// <summary>
		/// Attack chant progress in the same five steps as GetShowPaText: index k retags the first
		/// k beats of PON PON PATA PON.
		/// </summary>
		public static string GetShowPonText (int Language,int Indext)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"[ffffff]ATTACK :[-] [ff0f1b]PON[-]    [ff0f1b]PON[-]     [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]ATTACK :[-] [00ff00]PON[-]    [ff0f1b]PON[-]     [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]ATTACK :[-] [00ff00]PON[-]    [00ff00]PON[-]     [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]ATTACK :[-] [00ff00]PON[-]    [00ff00]PON[-]     [00ff00]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]ATTACK :[-] [00ff00]PON[-]    [00ff00]PON[-]     [00ff00]PATA[-]   [00ff00]PON[-]"

				},
				new string[]{
				
				
					"[ffffff]攻击 :[-] [ff0f1b]PON[-]    [ff0f1b]PON[-]     [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]攻击 :[-] [00ff00]PON[-]    [ff0f1b]PON[-]     [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]攻击 :[-] [00ff00]PON[-]    [00ff00]PON[-]     [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]攻击 :[-] [00ff00]PON[-]    [00ff00]PON[-]     [00ff00]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]攻击 :[-] [00ff00]PON[-]    [00ff00]PON[-]     [00ff00]PATA[-]   [00ff00]PON[-]"
				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}



		/// <summary>
		/// Healing chant progress in the same five steps. The beats match GetShowPaText; only the
		/// label in front differs.
		/// </summary>
		public static string GetShowRePaText (int Language,int Indext)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"[ffffff]ADD HP :[-] [efb300]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]ADD HP :[-] [00ff00]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]ADD HP :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]ADD HP :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]ADD HP :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PON[-]"

				},
				new string[]{
				
				
					"[ffffff]回血 :[-] [efb300]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]回血 :[-] [00ff00]PATA[-]   [efb300]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]回血 :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [efb300]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]回血 :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PATA[-]   [ff0f1b]PON[-]"
					,"[ffffff]回血 :[-] [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PATA[-]   [00ff00]PON[-]"
				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}


		/// <summary>
		/// Label for a newly found unit card, by language 0 or 1.
		/// </summary>
		public static string GetCardLabelShow (int Language)
			{
				
				string[] ReturnText=new string[]{
				
				
					"The discovery of new PON" , "发现新兵种"	
				};
			
			
			
				return ReturnText[Language];
				
			}


		/// <summary>
		/// Drumming speed hint: index 0 asks for slower hits and 1 for faster. The same two
		/// requests, with markup added, are entries 30 and 31 of the first tutorial tables.
		/// </summary>
		public static string GetSpeedShow(int Language, int Indext)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"Please hit a little slower","Please hit a little faster"
				},
				new string[]{
				
				
					"请敲的慢些!","请敲的快些!"
				}
				
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}


		/// <summary>
		/// Prompt to buy a unit, by language.
		/// </summary>
		public static string GetBuyPlayer (int Language)
		{
				
				string[] ReturnText=new string[]{
				
				
					"Click to buy PON" , "点击购买PON"	
				};
			
			
			
				return ReturnText[Language];
				
			}



			/// <summary>
			/// Stage-map help text: index 0 for the first tap, which shows the introduction, and 1
			/// for the second tap, which enters the stage.
			/// </summary>
			public static string GetMenuHelpText (int Language, int Indext)
			{
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"Click to view Introduction", "Click again to enter "
				},
				new string[]{
				
				
					"点击查看介绍","再次点击进入关卡"
				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}


		/// <summary>
		/// Unit descriptions indexed [Language][Indext]: 0 is the gunslinger, 1 the archer and 2
		/// the warrior. The leading spaces before each first line are part of the strings.
		/// </summary>
		public static string GetPlayerInformation (int Language, int Indext)
			{
				
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"                I’m a Gunslinger, PON!"
					+  '\n' + "I am very powerful at attacking a single target at one time, PON! "
					,"                I’m a archer PON! " + '\n' + "No one can match me in archery.I have the longest shooting distance, but only three arrows at one time."
					,"    I’m a warrior with a shield, PON!" + '\n' + "I have the highest Hit Points and the area attack ability."
					
				},
				new string[]{
				
				
					"                我是神枪PON" + '\n' + "进退自如，有很强的单体攻击力"
					,"                偶是射手PON" + '\n' + "射程最长，攻击时能发出三连射"
					,"                俺是战士PON" + '\n' + "血量最高，攻击时进行范围攻击"
				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}


		/// <summary>
		/// Locked-item caption by language.
		/// </summary>
		public static string GetHaveLockText (int Language)
			{
				
				string[] ReturnText=new string[]{
				
				
					"Locked" , "未解锁"	
				};
			
			
			
				return ReturnText[Language];
				
			}




		/// <summary>
		/// Share result messages with no language parameter, so they are always Chinese. Index 0 is
		/// plain success, 1 is success with a diamond reward named in the text, and 2 is failure.
		/// An Indext outside 0 to 2 throws.
		/// </summary>
		public static string ShareRes(int Indext)
			{
				
				string[] ReturnText=new string[]{
				
				
					"分享成功，谢谢支持PON~","恭喜！分享成功~获得5钻石","很抱歉,分享失败,请再试一次吧"	
				};
			
			
			
				return ReturnText[Indext];
				
			}


		/// <summary>
		/// Unit-limit message, index 0 English and 1 Chinese; the same wording opens entry 1 of
		/// GetShopText.
		/// </summary>
		public static string HaveMaxNumber (int State)
			{
			
				string[] ReturnText=new string[]{
					"Limit the number of PON" ,"PON数超限"
				};
			
		

				return ReturnText[State];
				
			}




		/// <summary>
		/// Prompt after a lost stage, by language; the Chinese text splits the question over two
		/// lines, while the English keeps it on one.
		/// </summary>
		public static string GetGameLostPrompt(int Language)
			{
				
				string[] ReturnText=new string[]{
				
				
					"Addicted?Unable to cross the border?Whether to upgrade the lovely PON" 
					,"上瘾了?无法闯关?" + '\n' + "是否升级可爱的PON"	
				};
			
			
			
				return ReturnText[Language];
				
			}

		/// <summary>
		/// Returns one fixed promotional share message in Chinese; it takes no language and returns
		/// the same string on every call.
		/// </summary>
		public static string GetShareText()
		{
				
			string ReturnText=
				
				
					"音乐RPG大作《PATAPON决战WOW》火热来袭！唯美中国风，和审美疲劳说NO!！全新的音乐节奏战斗系统，不再枯燥游戏！神明大人啊~PON们在等待着你.https://itunes.apple.com/cn/app/patapon-jue-zhanwow!/idYOUR_APP_ID?mt=8"	
				;
			
			
			
				return ReturnText;
				
			}

		/// <summary>
		/// Gift messages indexed [Language][Indext]: 0 offers gold, 1 and 2 offer diamonds, and
		/// each amount appears only inside the text. Entry 0 begins with a tab in both languages.
		/// Nothing here changes any balance; the strings only describe the gift.
		/// </summary>
		public static string GetReceiveText(int Language, int Indext)
			{
			
				string[][] ReturnText=new string[][]{
				
				new string[]{
				
				
					"\tNo money? PON has save 150G. " + '\n'
					+  "Now I want to dedicated to God, " + '\n' + "please continue to guide PON okay?"
					,"Dear god:" + '\n'
					+  "Thank God adult love and inclusive, PON want give god 5 diamond for thanks ~ "
					+  '\n' + "From: sincerely and imperfect PON."
					,"God adults！"
					+  "Today is PON kingdom of Statehood Day ,PON served 10 diamonds for God,thank God for companionship~^_^~"
				},
				new string[]{
				
				
					"\t没钱呐？这是PON的积蓄150G" + '\n'
					+ "献给神明大人，请继续指引PON好吗？"
					,"亲爱的神明大人：" + '\n'
					+  "为感谢您的喜爱与包容~^_^~" + '\n'
					+  "不完美的PON赠送大人5钻石~让我们一起重建部落吧！"
					,"神明大人！今天是PON王国建国日特为神奉上10钻石,感谢神的陪伴~^_^~"
				}
				
				};
			
			
			
				return ReturnText[Language][Indext];
				
			}





};
