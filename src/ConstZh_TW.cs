/*
 * Holds the Traditional Chinese item, save and hint data as static members that need no instance.
 * Item identifiers are string constants. ItemDicToNumber turns an identifier into a number from 1
 * to 40, and ItemDicToName turns that number back into the identifier. The number minus one
 * indexes ItemName and ItemDetail, whose 40 entries follow the same order. HintDic keys each hint
 * by stage and hint number joined by an underscore, from "1_1" to "32_2", with the answers "1_3" to
 * "25_3". All collections are built by field initializers when the type is first used, so a
 * duplicate key in any dictionary initializer would throw then, before any lookup can run.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Every member is static or const, so callers go through the type name and never create an
/// instance. The const strings are compiled into the code that reads them.
/// </summary>
public class ConstZh_TW
{
  //Pop系
  public const string POP_ITEM_KEY = "m05_key_pop";
  /// <summary>
  /// Each identifier in this group ends in "_pop". Only the ones also listed in ItemDicToNumber
  /// have an item number, a name and a description.
  /// </summary>
  public const string POP_ITEM_UMBRELLA = "m13_umbrella_pop";
  public const string POP_ITEM_CLUB = "m14_club_pop";
  public const string POP_ITEM_REMOCON = "m20_remocon_pop";
  /// <summary>
  /// Neither REMOCON nor REMOCON2 has an entry in the number tables. So
  /// ItemDicToNumber[POP_ITEM_REMOCON2] throws KeyNotFoundException, while TryGetValue returns
  /// false.
  /// </summary>
  public const string POP_ITEM_REMOCON2 = "m96_remocon2_pop";
  public const string POP_ITEM_HERA = "m19_hera_pop";
  public const string POP_ITEM_DRINK = "m15_drink_pop";
  /// <summary>
  /// The two paper identifiers hold different strings, so they act as separate keys wherever they
  /// are compared or stored.
  /// </summary>
  public const string POP_ITEM_PAPER1 = "m10_paper2_pop";
  public const string POP_ITEM_PAPER2 = "m10_paper3_pop";
  public const string POP_ITEM_COIN = "m36_100yen_pop";
  public const string POP_ITEM_ONION = "m45_onion_pop";
  public const string POP_ITEM_NEKOCAN = "m46_feed_pop";
  /// <summary>
  /// This is number 5 in the tables: ItemDicToName[5] gives this string back, and ItemName[4] holds
  /// its name, 逗貓棒草.
  /// </summary>
  public const string POP_ITEM_NEKOJARASI = "m38_neko_pop";
  public const string POP_ITEM_ZURA = "m28_hairpiece_pop";
  public const string POP_ITEM_NATA = "m58_nata_pop";
  public const string POP_ITEM_KAGUYA = "m63_kaguya_pop";
  public const string POP_ITEM_TEA = "m66_tea_pop";
  public const string POP_ITEM_DANGO = "m67_dango_pop";
  public const string POP_ITEM_WATER = "m70_water_pop";
  public const string POP_ITEM_BIER = "m71_beer_pop";
  public const string POP_ITEM_BOOK = "m177_book_pop";
  public const string POP_ITEM_MOHIKAN = "m73_mohawk_pop";
  public const string POP_ITEM_CLOTH = "m79_cloth_pop";
  public const string POP_ITEM_DEVIL = "c44_majin1_pop";
  public const string POP_ITEM_STEP = "m213_step_pop";
  public const string POP_ITEM_NET = "m80_net_pop";
  public const string POP_ITEM_FISHINGNET = "m111_fishing_pop";
  public const string POP_ITEM_SPIDER = "m81_spider1_pop";
  public const string POP_ITEM_ORANGE = "m93_orange_pop";

  public const string POP_ITEM_SPOON = "m97_spoon_pop";
  public const string POP_ITEM_HERO_GLASS = "m98_glasses_pop";
  public const string POP_ITEM_HERO = "c50_hero_pop";
  public const string POP_ITEM_BOSS18 = "c55_boss18_pop";
  /// <summary>
  /// The lenses and FRAME have no number of their own. The 3D glasses do: number 21, with
  /// ItemName[20] being 3D眼鏡.
  /// </summary>
  public const string POP_ITEM_BLUE_LENS = "m104_lens2_pop";
  public const string POP_ITEM_RED_LENS = "m103_lens1_pop";
  public const string POP_ITEM_FRAME = "m102_frame_pop";
  public const string POP_ITEM_3D_GLASS = "m105_3dglasses_pop";
  public const string POP_ITEM_PUMP = "m116_pump_pop";
  public const string POP_ITEM_KAME = "m122_snapping_pop";
  public const string POP_ITEM_FISHBONE = "m124_bone_pop";
  public const string POP_ITEM_FISHFOOD = "m123_bait_pop";
  public const string POP_ITEM_ROD = "m88_rod1_pop";
  public const string POP_ITEM_FISH = "m125_fish_pop";

  /// <summary>
  /// Only RECORD1 is numbered, as 28, and its description sits at ItemDetail[27]. RECORD2 to
  /// RECORD4 exist only as identifiers.
  /// </summary>
  public const string POP_ITEM_RECORD1 = "m128_record1_pop";
  public const string POP_ITEM_RECORD2 = "m129_record2_pop";
  public const string POP_ITEM_RECORD3 = "m130_record3_pop";
  public const string POP_ITEM_RECORD4 = "m131_record4_pop";

  /// <summary>
  /// COIN, COIN10 and COIN50 are three distinct identifiers, and none of them appears in the number
  /// tables.
  /// </summary>
  public const string POP_ITEM_COIN10 = "m144_10yen_pop";
  public const string POP_ITEM_COIN50 = "m143_50yen_pop";

  public const string POP_ITEM_JUICE1 = "m147_juice1_pop";
  public const string POP_ITEM_JUICE2 = "m148_juice2_pop";

  public const string POP_ITEM_SCISSOR = "m155_scissors_pop";
  public const string POP_ITEM_ROPE = "m154_rope2_pop";

  public const string POP_ITEM_SNOWMAN = "m161_snowman1_pop";

  /// <summary>
  /// BUCKET1 is number 34, while BUCKET2 has no number, so converting BUCKET2 through
  /// ItemDicToNumber's indexer throws.
  /// </summary>
  public const string POP_ITEM_BUCKET1 = "m164_bucket1_pop";
  public const string POP_ITEM_BUCKET2 = "m165_bucket2_pop";

  public const string POP_ITEM_HAMMER = "m215_hummer_pop";

  public const string POP_ITEM_TOBACCO = "m169_tabaco_pop";

  public const string POP_ITEM_BANANA = "m178_banana_pop";

  public const string POP_ITEM_ZABUTON = "m176_cushion_pop";

  public const string POP_ITEM_FLOWER = "m189_flower3_pop";
  public const string POP_ITEM_VASE = "m186_vase1_pop";

  public const string POP_ITEM_SPACESUIT = "m196_spacesuit_pop";
  /// <summary>
  /// Only ROCKET1, number 39, appears in the lookup tables. SPACESUIT and ROCKET2 to ROCKET5 do
  /// not.
  /// </summary>
  public const string POP_ITEM_ROCKET1 = "m191_rocket1_pop";
  public const string POP_ITEM_ROCKET2 = "m192_rocket2_pop";
  public const string POP_ITEM_ROCKET3 = "m193_rocket3_pop";
  public const string POP_ITEM_ROCKET4 = "m194_rocket4_pop";
  public const string POP_ITEM_ROCKET5 = "m195_rocket5_pop";

  public const string POP_ITEM_DRIVER = "m203_driver_pop";

  /// <summary>
  /// This is number 40, the highest. Its name 重要的東西 and its description are the last entries of
  /// both arrays.
  /// </summary>
  public const string POP_ITEM_IMPORTANT = "m207_picture_pop";

  public const string POP_ITEM_SP_TAISYOKU = "m115_retirement_POP";



  //PlayerPrefs，セーブデータ系
  public const string ITEM_ = "ITEM_OWN_";
  /// <summary>
  /// ITEM_COUNT is a whole key, while ITEM_ ends in an underscore, marking it as a prefix that is
  /// joined to another part to form a full key.
  /// </summary>
  public const string ITEM_COUNT = "ITEM_COUNT";

  /// <summary>
  /// HINT_SHOWED_STAGE_ is likewise a prefix, and HINT_SHOWED_SP is a complete key kept apart from
  /// the per-stage keys.
  /// </summary>
  public const string HINT_SHOWED_STAGE_ = "HINT_SHOWED_STAGE_";
  public const string HINT_SHOWED_SP = "HINT_SHOWED_SP";

  /// <summary>
  /// This is also a prefix. Because these keys are plain concatenations, the appended part must be
  /// spelled the same way when a key is written and when it is read, or the read finds nothing.
  /// </summary>
  public const string CLEARED_SCENE_ = "CLEARED_SCENE_";

  //アイテム名
  public static Dictionary<string, int> ItemDicToNumber = new Dictionary<string, int>()
  {

    {POP_ITEM_UMBRELLA,1},
    {POP_ITEM_CLUB,2},
    {POP_ITEM_HERA,3},
    {POP_ITEM_DRINK, 4},
    {POP_ITEM_NEKOJARASI, 5},
    {POP_ITEM_ONION, 6},



    {POP_ITEM_NEKOCAN, 7},

    {POP_ITEM_ZURA, 8},

    {POP_ITEM_NATA, 9},

    {POP_ITEM_KAGUYA, 10},
    {POP_ITEM_TEA, 11},
    {POP_ITEM_DANGO, 12},

    {POP_ITEM_WATER, 13},
    {POP_ITEM_BIER, 14},

    {POP_ITEM_MOHIKAN, 15},

    {POP_ITEM_NET, 16},
    {POP_ITEM_STEP, 17},

    {POP_ITEM_ORANGE, 18},
    {POP_ITEM_SPOON, 19},

    {POP_ITEM_HERO_GLASS, 20},
    {POP_ITEM_3D_GLASS, 21},
    {POP_ITEM_FISHINGNET, 22},

    {POP_ITEM_PUMP, 23},
    {POP_ITEM_FISHFOOD, 24},
    {POP_ITEM_FISHBONE, 25},
    {POP_ITEM_FISH, 26},
     {POP_ITEM_ROD, 27},

     {POP_ITEM_RECORD1, 28},

     {POP_ITEM_JUICE1, 29 },
     {POP_ITEM_JUICE2, 30 },

     {POP_ITEM_ROPE, 31},
     {POP_ITEM_SCISSOR, 32},

     {POP_ITEM_SNOWMAN, 33},

     {POP_ITEM_BUCKET1, 34},
     {POP_ITEM_HAMMER, 35},

     {POP_ITEM_ZABUTON, 36},
     {POP_ITEM_BOOK, 37},
     {POP_ITEM_BANANA, 38},

     {POP_ITEM_ROCKET1, 39},

     {POP_ITEM_IMPORTANT, 40},

  };

  //番号から引く
  public static Dictionary<int, string> ItemDicToName = new Dictionary<int, string>()
  {

    {1,POP_ITEM_UMBRELLA},
    {2,POP_ITEM_CLUB},
    {3,POP_ITEM_HERA},
    {4, POP_ITEM_DRINK},
    {5, POP_ITEM_NEKOJARASI},
    {6, POP_ITEM_ONION},

    {7, POP_ITEM_NEKOCAN},

    {8, POP_ITEM_ZURA},

    {9, POP_ITEM_NATA},
    {10, POP_ITEM_KAGUYA},
    {11, POP_ITEM_TEA},
    {12, POP_ITEM_DANGO},

    {13, POP_ITEM_WATER},
    {14, POP_ITEM_BIER},

    {15, POP_ITEM_MOHIKAN},

    {16, POP_ITEM_NET},
    {17, POP_ITEM_STEP},

    {18, POP_ITEM_ORANGE},
    {19, POP_ITEM_SPOON},

    {20, POP_ITEM_HERO_GLASS},
    {21, POP_ITEM_3D_GLASS},
    {22, POP_ITEM_FISHINGNET},

    {23, POP_ITEM_PUMP},
    {24, POP_ITEM_FISHFOOD},
    {25, POP_ITEM_FISHBONE},
    {26, POP_ITEM_FISH},
    {27, POP_ITEM_ROD},
    {28, POP_ITEM_RECORD1},

    {29, POP_ITEM_JUICE1},
    {30, POP_ITEM_JUICE2},

    {31, POP_ITEM_ROPE},
    {32, POP_ITEM_SCISSOR},

    {33, POP_ITEM_SNOWMAN},

    {34, POP_ITEM_BUCKET1},
    {35, POP_ITEM_HAMMER},

    {36, POP_ITEM_ZABUTON},
    {37, POP_ITEM_BOOK},
    {38, POP_ITEM_BANANA},

    {39, POP_ITEM_ROCKET1},

    {40, POP_ITEM_IMPORTANT},

  };

  /// <summary>
  /// Array.AsReadOnly wraps the array, so callers cannot replace entries, and an index outside 0 to
  /// 39 throws ArgumentOutOfRangeException. Example: ItemDicToNumber[POP_ITEM_HERO_GLASS] is 20,
  /// and ItemName[19] is 紅色眼鏡. A new item must be added at the same position here, in ItemDetail
  /// and in both dictionaries, or the names after it shift.
  /// </summary>
  public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> ItemName = Array.AsReadOnly(new string[]
  {
    "塑膠傘",
    "高爾夫球桿",
    "煎匙",
    "提神飲料",
    "逗貓棒草",
    "洋蔥",
    "貓罐頭",
    "假髮",
    "柴刀",
    "公主",
    "綠茶",
    "丸子",
    "水",
    "啤酒",
    "莫霍克髮型",
    "捕蟲網",
    "梯凳",
    "橘子",
    "湯匙",
    "紅色眼鏡",
    "3D眼鏡",
    "捕魚網",
    "幫浦",
    "飼料",
    "魚骨頭",
    "魚",
    "釣竿",
    "黑膠唱片",
    "暖呼呼～的果汁",
    "冰涼涼～的果汁",
    "牽繩",
    "剪刀",
    "雪人",
    "水桶",
    "槌子",
    "坐墊",
    "嘿嘿嘿的書",
    "香蕉",
    "火箭",
    "重要的東西"


  });

  /// <summary>
  /// Descriptions follow the same 40-item order as ItemName, so ItemDetail[n - 1] describes item n;
  /// ItemDetail[0] belongs to the umbrella, number 1. The "\n" in the entry at index 20 is an
  /// escape that puts a real line break into the text, so that description shows on two lines.
  /// </summary>
  public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> ItemDetail = Array.AsReadOnly(new string[]
  {
    "不知不覺就累積了這麼多呀。",
    "這枝是上司偷偷帶來的球桿，好像會等到沒人的時候在辦公室偷偷練習喔。",
    "乍看很像一把武器吧。",
    "就算工作很艱難，照樣喝下這瓶給它撐過去！",
    "正式名稱似乎是禾本科狗尾草屬狗尾草唷。",
    "對貓狗來說這個有毒，記得絕對不要給牠們吃。",
    "看起來滿好吃的，不過人類可不能吃啊！",
    "男人的才幹並不是靠髮量決定的。",
    "女生要是拿著這個會讓人嚇到皮皮挫吧。",
    "住在月亮上的公主聽起來很美好，不過那不就是外星人嗎……？",
    "大家在得知綠茶、烏龍茶跟紅茶全都是同一種茶葉的時候都很驚訝吧。",
    "看起來很好吃的丸子。吃一串上面什麼料都沒加的丸子，輕輕鬆鬆就能感受到窮到脫褲的生活喔。",
    "進行品酒時會在不同酒中間喝點水來清淨味蕾，那品水的時候要怎麼辦呀？",
    "我覺得打開啤酒罐時的「啪擦」聲也是好喝的原因之一！",
    "戴著這個穿著軍服會被當作危險人物，不管怎樣千萬別這副樣子去參加選舉演講唷！",
    "如果用這個抓青鱂或小龍蝦一下就會破掉了吧……",
    "是個能輕易感受到何謂膽顫心驚的玩具。",
    "用伙食裡的橘子把橘子皮汁噴到我身上的加藤現在還好嗎？",
    "你也曾經拚命地想學魔術師把它弄彎吧。",
    "感覺戴上去就會變成英雄了耶！",
    "「VR 逃離公司」\n聽起來怎麼樣呀～？？",
    "如果想抓青鱂或小龍蝦一開始就該用這個吧！",
    "用來排水的幫浦。Made in Germany。",
    "人員很開心地幫忙吃掉剩下的份了。",
    "聽說小魚刺卡在喉嚨的時候嚥幾口飯就好了。",
    "在水族館游泳的魚、擺在餐桌上的魚，其實都一樣。",
    "就算刊到跳蚤市場App上好像也不會賣到很好的價錢。",
    "A面B面已經是沒在用的詞了吧。",
    "可以讓發冷的身體從頭到腳都暖起來。",
    "夏天滿身大汗的時候給它大口灌下去，就會感覺自己好像復活了。",
    "繩子有一堆打結法，是個很深奧的世界呢。",
    "這把剪刀很銳利，要小心使用。",
    "都市小孩心中的憧憬。",
    "塑膠製。翻過來後拿棒子敲背面，聲音聽起來很像中鼓喔。",
    "槌頭的材質可能是塑膠、尼龍或橡膠，針對要敲打的東西去使用不同的槌子很重要喔。",
    "可以當作靠墊或對摺起來當枕頭，相當好用吧。",
    "在便利商店要去上廁所的時候老是不小心瞥見吧。",
    "這香蕉已經濱臨成熟跟腐爛之間的界線。",
    "在變成太空垃圾之前的樣子。",
    "盡量不要忘記吧。",
  });


  // ハイントテキスト
  public static Dictionary<string, string> HintDic = new Dictionary<string, string>()
  {
    {"1_1","找找看藏起來的鑰匙吧！"},
    {"1_2","用那把藏在抽屜裡的鑰匙打開大門吧！"},

    {"2_1","整理看看文件吧。"},
    {"2_2","整理好所有文件開關就會出現了，去按下那個開關吧！"},

    {"3_1","看來上司最喜歡高爾夫了……"},
    {"3_2","把高爾夫球桿放在上司旁邊，移動一次之後就能逃脫了！"},

    {"4_1","為了拿到鑰匙先讓上司離開位子吧。"},
    {"4_2","把煎匙交給店員並按下電風扇的開關之後去拿鑰匙吧！"},

    {"5_1","這台電風扇好像還能動耶。"},
    {"5_2","用遙控器打開電風扇之後趁著上司離開的時候逃脫！"},

    {"6_1","把文件拿給山羊看看吧。"},
    {"6_2","給牠吃2份文件之後再移動，鑰匙就會混在便便裡一起跑出來了喔。"},

    {"7_1","付100日圓就能玩射擊遊戲，各種東西都射射看吧！"},
    {"7_2","還可以射右邊的普通職員喔！"},

    {"8_1","把飼料放進碗裡看看吧。"},
    {"8_2","把飼料放在碗裡之後移動，上司就會離開，趁這個時候逃脫！"},

    {"9_1","假髮好像可以用來幹嘛……"},
    {"9_2","把假髮放在人體模型上看看吧！"},

    {"10_1","用柴刀劈竹子看看吧。"},
    {"10_2","輝夜姬穿過窗戶回到月亮之後回到竹子的地方看看吧！"},

    {"11_1","幫老婆婆倒好幾次茶看看吧。"},
    {"11_2","把老婆婆回送的丸子放在小茶几上，移動一次看看吧。"},

    {"12_1","好想找點辦法幫花澆水啊……"},
    {"12_2","拿啤酒給上司喝之後就能拿到水喔！"},

    {"13_1","這個莫霍克髮型很適合小混混耶。"},
    {"13_2","把莫霍克髮型拿去給小混混戴吧！"},

    {"14_1","拿布摩擦油燈看看吧！"},
    {"14_2","摩擦正中央的油燈就會有精靈跑出來，坐上魔毯看看吧！"},

    {"15_1","房間的角落有隻倒吊的蜘蛛喔。"},
    {"15_2","把蜘蛛放回到牠的巢吧。"},

    {"16_1","那2個人站了滿久的，應該很想休息一下。"},
    {"16_2","幫他們準備橘子跟電視，趁他們休息的時候逃脫！"},

    {"17_1","好想找點辦法打敗那隻怪獸啊……"},
    {"17_2","把眼鏡拿給躲起來的人，讓他跟怪獸戰鬥看看吧！"},

    {"18_1","上司在睡覺……輕觸他看看！"},
    {"18_2","讓上司坐到右邊房間的椅子上，就會有事發生喔……！"},

    {"19_1","水池裡好像有什麼東西耶……"},
    {"19_2","用網子抓到烏龜之後把牠放到水族箱裡吧！"},

    {"20_1","把各種東西拿給鯨魚吧。"},
    {"20_2","用釣竿釣起水族箱裡的魚並拿給鯨魚吧。"},

    {"21_1","把拿到的黑膠唱片放在唱盤機上看看吧。"},
    {"21_2","配合D和J的顏色去擺放唱片看看吧。"},

    {"22_1","好想找點辦法趕走大門前的小混混們啊……"},
    {"22_2","把釣竿拿給小混混們，就會有事發生喔！"},

    {"23_1","大富翁好像想喝冰涼涼的飲料喔！"},
    {"23_2","把暖呼呼的飲料拿給老鳥女職員喝之後就會有100日圓掉出來喔！"},

    {"24_1","弄響警鈴，讓上司們都離開房間吧。"},
    {"24_2","用剪刀剪斷綁住小狗的牽繩，再用牽繩從窗戶逃脫！"},

    {"25_1","把雪人放在壁爐前面就能拿到水桶，還能用來裝水喔！"},
    {"25_2","撲滅壁爐的火之後，聖誕老人就會來把禮物放進掛在床上的襪子喔！"},

    {"26_1","上司好像想抽菸喔。"},
    {"26_2","把香菸遞給上司之後，躲在瓦楞紙裡面看看吧。"},

    {"27_1","為了在上司下面墊5塊坐墊，先去偷小混混的2塊坐墊吧！"},
    {"27_2","把香蕉拿給普通職員，就能拿到藏起來的坐墊喔！"},

    {"28_1","改變燈的顏色，並用按鈕來對對看答案吧。"},
    {"28_2","依照顏色把領帶跟燈配在一起吧！從左邊起分別是藍色、黃色、紅色！"},

    {"29_1","把蜜蜂引到上司旁邊，逼他離開看看吧！"},
    {"29_2","等上司離開之後用捕蟲網把蜜蜂抓住再逃脫！"},

    {"30_1","收集零件並組裝火箭吧！"},
    {"30_2","把組好的火箭裝在發射台上，滑動太空裝！"},

    {"31_1","感覺鑰匙好像藏在什麼地方耶。"},
    {"31_2","盆栽下面很可疑喔！"},

    {"32_1","想點辦法讓年輕職員下班吧。"},
    {"32_2","用螺絲起子打開配電盤之後，關掉電路器吧！"},

    {"1_3","①把雲朵軟墊放到樹下。\n②讓下排右邊的桃子掉到雲朵上。\n③把營養劑給桃子，桃子變大之後就摸摸看吧。"},

    {"2_3","用地爐的灰把上衣和燈籠褲弄髒，然後放在房間裡吧。"},

    {"3_3","用鐵鎚敲碎岩石，打開水門，等桃子漂下去之後再把水門關上吧。"},

    {"4_3","用磨刀石把燒焦的菜刀磨利，再交給老爺爺吧。"},

    {"5_3","做好吉備糰子之後，就交給桃太郎吧！"},

    {"6_3","①用樹枝挖地面，找出骨頭。\n②把骨頭交給狗。\n③摘下三朵花做成花束，交給猴子。\n④把狗和猴子放到樹樁上。\n⑤把葉子交給猴子。"},

    {"7_3","①用藍色蘑菇讓守門人和廚師睡著。\n②用紅色蘑菇讓躺著的鬼睡著。\n③用火把點燃木棒。\n④把鍋子點上火，放入藍色蘑菇。\n⑤把葫蘆放進鍋裡，讓它變成藍色葫蘆。\n⑥用藍色葫蘆讓拿棍棒的鬼和鬼老大睡著。"},

    {"8_3","把狗、猴子、雉雞、鬼和財寶放到左邊，其他的放到右邊就是正確答案喔。"},

    {"9_3","用鐵鎚把冰敲碎吧。"},

    {"10_3","塗上藥再纏上繃帶，治療就完成囉。"},

    {"11_3","①書做好之後，放到鶴的附近吧。\n②打開書，滑動星星壺吧。\n③把樹枝和最右邊的星星合在一起吧。\n④把魔杖交給魔法師之後，輕觸看看吧。"},

    {"12_3","①做好大箭頭之後，放到中間那間房子上方的天空吧。\n②姑娘來了之後，打開大門看看吧。"},

    {"13_3","用鐵鎚在右邊裡側的牆上打個洞吧。把螺絲裝到織布機上就能修好囉。"},

    {"14_3","按照辣味壺、點心的順序拿給城主大人吧。\n城主心情變好之後，就把布匹交給他吧。"},

    {"15_3","①把紙拉門弄濕，戳個洞\n②拿到蠟燭，用火盆點火\n③把蠟燭放回去，房間的燈就會亮起，浮現出鶴的剪影喔"},

    {"16_3","把機械翅膀裝到鶴身上。\n把藍色石頭的力量賦予變成機械的鶴吧。"},

    {"17_3","把水缸裡的水潑在髒兮兮的狗身上，波奇就會出現喔。\n之後再摸摸波奇吧。"},

    {"18_3","①用鋤頭在田裡挖個洞吧。\n②按照大判金幣、小判金幣、寶玉的順序放進洞裡吧。\n③最後用鋤頭把洞填起來吧。"},

    {"19_3","①向妖嬈的魔法師拿線香吧。\n②把線香供在墳前，然後多次輕觸墳墓。\n③波奇的幽靈出現後，向牠拿魔法壺吧。\n④用魔法壺呼喚魔法師吧。\n⑤把魔法師帶到墳墓旁邊之後，輕觸看看吧。"},

    {"20_3","①用藍色蘑菇讓老爺爺睡著吧。\n②把寶玉放到灶上看看吧。\n③向波奇的幽靈拿枕頭吧。\n④鋪好棉被、放上枕頭之後，摸摸看枕頭吧。"},

    {"21_3","用研缽把草莓和橘子做成水果精華。\n把水果精華灑在樹上，猴子們就會出現，把葉子全部拿走喔。"},

    {"22_3","把開花爺爺移到樹下，再滑動裝著灰的竹篩。\n鶴和雉雞就會飛來，花就會開了喔。"},

    {"23_3","①用剪刀剪開天空，拿到紙。\n②把紙放在房子前面吧。\n③用毛筆和紙寫信吧。\n④寫好信之後交給忍者，送到城主那裡。\n⑤把城主大人移到樹下吧。"},

    {"24_3","①把四個壞心爺爺的顏色從左邊開始設成奶油色/棕色/綠色/粉紅色，然後按下按鈕吧。\n②拿到繩子之後，抓住爺爺們。\n③把抓到的爺爺們關進牢裡吧。\n④向最右邊草叢裡的蛇拿鑰匙吧。\n⑤把牢房鎖上之後，波奇的幽靈就會出現。\n⑥把波奇滑到最右邊畫面的天空吧。"},

    {"25_3","收集齊三本繪本，請奶奶唸給你聽吧。\n出現白色的書之後，拿到它，也請奶奶唸給你聽吧。"},

    



  };


}
