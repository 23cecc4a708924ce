/*
 * Holds the Simplified Chinese item and hint texts as static members that need no instance.
 * ItemDicToName turns an item number from 1 to 40 into the item's identifier string. The number
 * minus one indexes ItemName and ItemDetail, whose 40 entries follow the same order as
 * ConstZh_TW. HintDic keys each hint by stage and hint number joined by an underscore, from "1_1"
 * to "32_2", the same keys as ConstZh_TW.HintDic.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Every member is static or const, so callers go through the type name and never create an
/// instance. Only the item identifiers that ItemDicToName refers to are kept here.
/// </summary>
public class ConstZh_CN
{
  //Pop系
  public const string POP_ITEM_UMBRELLA = "m13_umbrella_pop";
  public const string POP_ITEM_CLUB = "m14_club_pop";
  public const string POP_ITEM_HERA = "m19_hera_pop";
  public const string POP_ITEM_DRINK = "m15_drink_pop";
  public const string POP_ITEM_ONION = "m45_onion_pop";
  public const string POP_ITEM_NEKOCAN = "m46_feed_pop";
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
  public const string POP_ITEM_STEP = "m213_step_pop";
  public const string POP_ITEM_NET = "m80_net_pop";
  public const string POP_ITEM_FISHINGNET = "m111_fishing_pop";
  public const string POP_ITEM_ORANGE = "m93_orange_pop";

  public const string POP_ITEM_SPOON = "m97_spoon_pop";
  public const string POP_ITEM_HERO_GLASS = "m98_glasses_pop";
  public const string POP_ITEM_3D_GLASS = "m105_3dglasses_pop";
  public const string POP_ITEM_PUMP = "m116_pump_pop";
  public const string POP_ITEM_FISHBONE = "m124_bone_pop";
  public const string POP_ITEM_FISHFOOD = "m123_bait_pop";
  public const string POP_ITEM_ROD = "m88_rod1_pop";
  public const string POP_ITEM_FISH = "m125_fish_pop";

  public const string POP_ITEM_RECORD1 = "m128_record1_pop";

  public const string POP_ITEM_JUICE1 = "m147_juice1_pop";
  public const string POP_ITEM_JUICE2 = "m148_juice2_pop";

  public const string POP_ITEM_SCISSOR = "m155_scissors_pop";
  public const string POP_ITEM_ROPE = "m154_rope2_pop";

  public const string POP_ITEM_SNOWMAN = "m161_snowman1_pop";

  public const string POP_ITEM_BUCKET1 = "m164_bucket1_pop";

  public const string POP_ITEM_HAMMER = "m215_hummer_pop";

  public const string POP_ITEM_BANANA = "m178_banana_pop";

  public const string POP_ITEM_ZABUTON = "m176_cushion_pop";

  public const string POP_ITEM_ROCKET1 = "m191_rocket1_pop";

  public const string POP_ITEM_IMPORTANT = "m207_picture_pop";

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
  /// Item names in item-number order: ItemName[n - 1] is the name of item n. Array.AsReadOnly
  /// wraps the array, so callers cannot replace entries.
  /// </summary>
  public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> ItemName = Array.AsReadOnly(new string[]
  {
    "塑料伞",
    "高尔夫球杆",
    "锅铲",
    "提神饮料",
    "狗尾巴草",
    "洋葱",
    "猫罐头",
    "假发",
    "柴刀",
    "公主",
    "绿茶",
    "团子",
    "水",
    "啤酒",
    "莫西干头",
    "捕虫网",
    "梯凳",
    "橘子",
    "汤匙",
    "红色眼镜",
    "3D眼镜",
    "捕鱼网",
    "水泵",
    "饲料",
    "鱼骨头",
    "鱼",
    "钓竿",
    "黑胶唱片",
    "热乎乎～的果汁",
    "冰凉凉～的果汁",
    "牵引绳",
    "剪刀",
    "雪人",
    "水桶",
    "锤子",
    "坐垫",
    "嘿嘿嘿的书",
    "香蕉",
    "火箭",
    "重要的东西"


  });

  /// <summary>
  /// Descriptions follow the same 40-item order as ItemName, so ItemDetail[n - 1] describes item n.
  /// The "\n" in the entry at index 20 puts a real line break into the text.
  /// </summary>
  public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> ItemDetail = Array.AsReadOnly(new string[]
  {
    "不知不觉就攒了这么多呀。",
    "这支是上司偷偷带来的球杆，好像会等到没人的时候在办公室偷偷练习哦。",
    "乍一看很像一把武器吧。",
    "就算工作再辛苦，喝下这瓶就能撑过去！",
    "正式名称好像是禾本科狗尾草属狗尾草哟。",
    "对猫狗来说这个有毒，记得绝对不要给它们吃。",
    "看起来挺好吃的，不过人可不能吃啊！",
    "男人的才干并不是靠发量决定的。",
    "女生要是拿着这个，会把人吓得腿都软了吧。",
    "住在月亮上的公主听起来很美好，不过那不就是外星人吗……？",
    "大家在得知绿茶、乌龙茶和红茶全都是同一种茶叶的时候都很惊讶吧。",
    "看起来很好吃的团子。吃一串上面什么料都没加的团子，轻轻松松就能体验到穷得叮当响的生活哦。",
    "品酒时会在不同的酒之间喝点水来清洁味蕾，那品水的时候要怎么办呀？",
    "我觉得打开啤酒罐时“噗呲”的一声也是好喝的原因之一！",
    "戴着这个再穿上军装会被当成危险人物，不管怎样千万别这副样子去参加竞选演讲哟！",
    "如果用这个抓青鳉或小龙虾，一下子就会破掉了吧……",
    "是个能轻松体验到心惊胆战的玩具。",
    "用学校午餐的橘子把橘子皮汁喷到我身上的加藤现在还好吗？",
    "你也曾经拼命地想学魔术师把它弄弯吧。",
    "感觉戴上去就会变成英雄了呢！",
    "“VR 逃离公司”\n听起来怎么样呀～？？",
    "如果想抓青鳉或小龙虾，一开始就该用这个吧！",
    "用来排水的水泵。Made in Germany。",
    "剩下的已经由工作人员开心地吃掉了。",
    "听说小鱼刺卡在喉咙的时候咽几口饭就好了。",
    "在水族馆游泳的鱼、摆在餐桌上的鱼，其实都一样。",
    "就算挂到二手交易App上好像也卖不出什么好价钱。",
    "A面B面已经是没人用的词了吧。",
    "可以让发冷的身体从头到脚都暖起来。",
    "夏天满身大汗的时候大口灌下去，就会感觉自己好像复活了。",
    "绳子有一大堆打结法，是个很深奥的世界呢。",
    "这把剪刀很锋利，要小心使用。",
    "城市小孩心中的憧憬。",
    "塑料制。翻过来后拿棒子敲背面，声音听起来很像嗵嗵鼓哦。",
    "锤头的材质可能是塑料、尼龙或橡胶，根据要敲打的东西选用不同的锤子很重要哦。",
    "可以当作靠垫或对折起来当枕头，相当好用吧。",
    "在便利店要去上厕所的时候总是不小心瞥见吧。",
    "这香蕉已经游走在成熟与腐烂的边缘。",
    "在变成太空垃圾之前的样子。",
    "尽量不要忘记吧。",
  });


  // ハイントテキスト
  public static Dictionary<string, string> HintDic = new Dictionary<string, string>()
  {
    {"1_1","找找藏起来的钥匙吧！"},
    {"1_2","用那把藏在抽屉里的钥匙打开大门吧！"},

    {"2_1","整理一下文件看看吧。"},
    {"2_2","把所有文件都整理好之后就会出现开关，去按下那个开关吧！"},

    {"3_1","看来上司最喜欢高尔夫了……"},
    {"3_2","把高尔夫球杆放在上司旁边，移动一次之后就能逃脱了！"},

    {"4_1","为了拿到钥匙，先让上司离开座位吧。"},
    {"4_2","把锅铲交给店员并打开电风扇的开关之后去拿钥匙吧！"},

    {"5_1","这台电风扇好像还能用呢。"},
    {"5_2","用遥控器打开电风扇之后，趁着上司离开的时候逃脱！"},

    {"6_1","把文件拿给山羊看看吧。"},
    {"6_2","给它吃2份文件之后再移动，钥匙就会混在便便里一起跑出来哦。"},

    {"7_1","付100日元就能玩射击游戏，各种东西都射射看吧！"},
    {"7_2","还可以射右边的普通职员哦！"},

    {"8_1","把饲料放进碗里看看吧。"},
    {"8_2","把饲料放在碗里之后移动，上司就会离开，趁这个时候逃脱！"},

    {"9_1","假发好像能派上什么用场……"},
    {"9_2","把假发戴在人体模特上看看吧！"},

    {"10_1","用柴刀劈一下竹子看看吧。"},
    {"10_2","辉夜姬穿过窗户回到月亮之后，再回到竹子那里看看吧！"},

    {"11_1","给老婆婆多倒几次茶看看吧。"},
    {"11_2","把老婆婆回赠的团子放在小茶几上，移动一次看看吧。"},

    {"12_1","真想想办法给花浇点水啊……"},
    {"12_2","让上司喝下啤酒之后就能拿到水哦！"},

    {"13_1","这个莫西干头很适合小混混呢。"},
    {"13_2","把莫西干头拿去给小混混戴上吧！"},

    {"14_1","用布擦擦油灯看看吧！"},
    {"14_2","擦一擦正中间的油灯就会有精灵跑出来，坐上魔毯看看吧！"},

    {"15_1","房间的角落有只倒吊的蜘蛛哦。"},
    {"15_2","把蜘蛛放回它的网上吧。"},

    {"16_1","那2个人站了挺久的，应该很想休息一下。"},
    {"16_2","给他们准备好橘子和电视，趁他们休息的时候逃脱！"},

    {"17_1","真想想办法打败那只怪兽啊……"},
    {"17_2","把眼镜拿给躲起来的人，让他和怪兽战斗看看吧！"},

    {"18_1","上司在睡觉……点他一下看看！"},
    {"18_2","让上司坐到右边房间的椅子上，就会有事情发生哦……！"},

    {"19_1","水池里好像有什么东西呢……"},
    {"19_2","用网子抓到乌龟之后把它放进鱼缸里吧！"},

    {"20_1","把各种东西拿给鲸鱼吧。"},
    {"20_2","用钓竿钓起鱼缸里的鱼，再拿给鲸鱼吧。"},

    {"21_1","把拿到的黑胶唱片放在唱片机上看看吧。"},
    {"21_2","按照D和J的颜色摆放唱片看看吧。"},

    {"22_1","真想想办法赶走大门前的小混混们啊……"},
    {"22_2","把钓竿拿给小混混们，就会有事情发生哦！"},

    {"23_1","大富翁好像想喝冰凉凉的饮料哦！"},
    {"23_2","把热乎乎的饮料拿给老资格的女职员喝，就会有100日元掉出来哦！"},

    {"24_1","弄响警铃，让上司们都离开房间吧。"},
    {"24_2","用剪刀剪断拴着小狗的牵引绳，再用牵引绳从窗户逃脱！"},

    {"25_1","把雪人放在壁炉前面就能拿到水桶，还能用来装水哦！"},
    {"25_2","扑灭壁炉的火之后，圣诞老人就会把礼物放进挂在床上的袜子里哦！"},

    {"26_1","上司好像想抽烟哦。"},
    {"26_2","把香烟递给上司之后，躲进纸箱里看看吧。"},

    {"27_1","为了在上司身下垫5块坐垫，先去偷小混混的2块坐垫吧！"},
    {"27_2","把香蕉拿给普通职员，就能拿到藏起来的坐垫哦！"},

    {"28_1","改变灯的颜色，再按下按钮核对答案吧。"},
    {"28_2","按照颜色把领带和灯配在一起吧！从左到右分别是蓝色、黄色、红色！"},

    {"29_1","把蜜蜂引到上司旁边，逼他离开看看吧！"},
    {"29_2","等上司离开之后，用捕虫网把蜜蜂抓住再逃脱！"},

    {"30_1","收集零件，组装火箭吧！"},
    {"30_2","把组装好的火箭装在发射台上，滑动宇航服！"},

    {"31_1","感觉钥匙好像藏在什么地方呢。"},
    {"31_2","花盆下面很可疑哦！"},

    {"32_1","想办法让年轻职员下班吧。"},
    {"32_2","用螺丝刀打开配电箱之后，关掉电闸吧！"},

    



  };


}
