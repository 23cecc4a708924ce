/*
 * Holds the Korean item and hint texts as static members that need no instance.
 * ItemDicToName turns an item number from 1 to 40 into the item's identifier string. The number
 * minus one indexes ItemName and ItemDetail, whose 40 entries follow the same order as ConstEn.
 * HintDic keys each hint by stage and hint number joined by an underscore, from "1_1" to "32_2",
 * the same keys as ConstEn.HintDic.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Every member is static or const, so callers go through the type name and never create an
/// instance. Only the item identifiers that ItemDicToName refers to are kept here.
/// </summary>
public class ConstKo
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
    "비닐우산",
    "골프채",
    "뒤집개",
    "에너지 드링크",
    "강아지풀",
    "양파",
    "고양이 통조림",
    "가발",
    "손도끼",
    "공주",
    "녹차",
    "경단",
    "물",
    "맥주",
    "모히칸",
    "잠자리채",
    "발판 사다리",
    "귤",
    "숟가락",
    "빨간 안경",
    "3D 안경",
    "뜰채",
    "펌프",
    "먹이",
    "생선 뼈",
    "물고기",
    "낚싯대",
    "레코드",
    "따끈~한 주스",
    "시원~한 주스",
    "목줄",
    "가위",
    "눈사람",
    "양동이",
    "망치",
    "방석",
    "야한 책",
    "바나나",
    "로켓",
    "소중한 것"


  });

  /// <summary>
  /// Descriptions follow the same 40-item order as ItemName, so ItemDetail[n - 1] describes item n.
  /// The "\n" in the entry at index 20 puts a real line break into the text.
  /// </summary>
  public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> ItemDetail = Array.AsReadOnly(new string[]
  {
    "정신을 차려 보면 어느새 잔뜩 쌓여 있지.",
    "상사가 몰래 숨겨 둔 골프채다. 아무도 없는 사무실에서 혼자 몰래 연습한다나 봐.",
    "얼핏 보면 무기 같지?",
    "힘든 일도 이걸 마시고 버텨 내는 거야!",
    "정식 명칭은 벼과 강아지풀속 강아지풀이래.",
    "개와 고양이에게는 독이니까 절대로 주지 않도록 하자.",
    "맛있어 보인다고 사람이 먹으면 안 된다!",
    "남자의 그릇은 머리숱으로 정해지는 게 아니다.",
    "여자아이가 이걸 들고 있으면 꽤 무섭겠지.",
    "달에 사는 공주님이라고 하면 듣기엔 좋지만, 그거 외계인 아니야……?",
    "녹차, 우롱차, 홍차가 전부 같은 찻잎으로 만든다는 걸 알게 되면 다들 놀라지.",
    "맛있어 보이는 경단이다. 아무것도 바르지 않은 경단을 먹으면 극빈 생활을 손쉽게 체험할 수 있다.",
    "술을 시음할 때는 중간중간 물을 마셔서 입안을 리셋하는데, 물을 시음할 때는 어떻게 할까?",
    "캔을 딸 때 나는 '치익!' 소리도 맛의 일부라고 생각해!",
    "이걸 쓰고 군복을 입으면 위험인물로 찍히니까, 절대로 선거 유세장에는 가지 마!",
    "이걸로 송사리나 가재를 잡으려고 하면 금방 찢어져 버리지……",
    "간편하게 두근두근 스릴을 맛볼 수 있는 장난감이다.",
    "급식으로 나온 귤껍질의 즙을 나한테 튀기던 가토는 지금도 잘 지내려나?",
    "마술사처럼 필사적으로 구부려 보려고 했었지.",
    "쓰면 히어로가 될 수 있을 것 같은 기분이 든다고!",
    "'VR 회사 땡땡이'\n어떨까~??",
    "송사리나 가재를 잡고 싶으면 처음부터 이걸 쓰자!",
    "물을 빼기 위한 펌프다. Made in Germany.",
    "남은 건 스태프가 맛있게 먹었습니다.",
    "잔가시가 목에 걸렸을 때는 밥을 꿀꺽 삼키면 좋다더라.",
    "수족관에서 헤엄치는 물고기. 식탁에 오르는 생선. 둘 다 똑같다.",
    "중고 거래 앱에 올려도 그리 좋은 값에 팔릴 것 같지는 않다.",
    "A면, B면이라는 말은 이제 아무도 안 쓰지?",
    "차가워진 몸에 따뜻하게 스며들지.",
    "여름에 땀범벅일 때 벌컥벌컥 마시면 다시 살아나는 기분이 들지.",
    "끈은 묶는 방법이 정말 다양해서 알면 알수록 깊은 세계야.",
    "잘 드는 가위다. 취급 주의.",
    "도시 아이들의 로망.",
    "플라스틱 제품. 뒤집어서 바닥을 스틱으로 두드리면 탐탐 같은 소리가 난다.",
    "두드리는 대상에 따라 헤드 재질을 플라스틱, 나일론, 고무 중에서 골라 쓰는 게 중요하다.",
    "쿠션으로 쓰거나 반으로 접어서 베개로 쓰거나, 꽤 쓸모가 있지.",
    "편의점에서 화장실에 갈 때 같은 때, 나도 모르게 힐끔 보게 되지.",
    "잘 익은 것과 썩기 직전의 아슬아슬한 경계를 노린 바나나.",
    "우주 쓰레기가 되기 전의 모습.",
    "잊어버리지 않도록 하자.",
  });


  // ハイントテキスト
  public static Dictionary<string, string> HintDic = new Dictionary<string, string>()
  {
    {"1_1","숨겨진 열쇠를 찾아보자!"},
    {"1_2","서랍 속에 숨겨진 열쇠로 문을 열자!"},

    {"2_1","서류를 정리해 보자."},
    {"2_2","서류를 전부 정리하면 스위치가 나타나. 그 스위치를 눌러 보자!"},

    {"3_1","상사는 골프를 정말 좋아하는 것 같은데……"},
    {"3_2","골프채를 상사 옆에 두고 한 번 이동하면 탈출할 수 있어!"},

    {"4_1","열쇠를 얻으려면 먼저 상사가 자리를 뜨게 만들자."},
    {"4_2","점원에게 뒤집개를 건네고 선풍기를 켠 다음 열쇠를 손에 넣자!"},

    {"5_1","이 선풍기는 아직 작동할 것 같아."},
    {"5_2","리모컨으로 선풍기를 작동시키면 상사가 비킨 틈으로 탈출할 수 있어!"},

    {"6_1","서류를 염소에게 줘 보자."},
    {"6_2","염소에게 서류 두 묶음을 먹인 뒤 이동하면 똥 속에 열쇠가 섞여 나와."},

    {"7_1","100엔을 내면 사격 게임을 할 수 있어. 이것저것 쏴 보자!"},
    {"7_2","오른쪽에 있는 평사원도 쏠 수 있어!"},

    {"8_1","그릇에 먹이를 넣어 보자."},
    {"8_2","먹이를 놓은 뒤 이동하면 상사가 자리를 비켜 줘. 그 틈에 탈출하자!"},

    {"9_1","가발을 어딘가에 쓸 수 있을 것 같은데……"},
    {"9_2","마네킹에 가발을 씌워 보자!"},

    {"10_1","손도끼로 대나무를 베어 보자."},
    {"10_2","가구야 공주가 창문을 통해 달로 돌아가면 다시 대나무로 가 보자!"},

    {"11_1","할머니께 몇 번이고 차를 드려 보자."},
    {"11_2","답례로 받은 경단을 찻상 위에 올려놓고 한 번 이동해 보자."},

    {"12_1","저 꽃에 어떻게든 물을 줄 수 있다면……"},
    {"12_2","상사에게 맥주를 마시게 하면 물을 얻을 수 있어!"},

    {"13_1","이 모히칸은 불량배에게 잘 어울릴 것 같아."},
    {"13_2","불량배에게 모히칸을 씌워 보자!"},

    {"14_1","천으로 램프를 문질러 보자!"},
    {"14_2","가운데 램프를 문지르면 램프의 요정이 나타나. 양탄자 위에 올려 보자!"},

    {"15_1","방구석에 뒤집어진 거미가 있어."},
    {"15_2","거미를 거미집으로 돌려보내 주자."},

    {"16_1","저 두 사람은 꽤 오래 서 있었으니까 좀 쉬고 싶을 거야."},
    {"16_2","두 사람에게 귤과 TV를 마련해 줘. 쉬러 자리를 옮기면 그때가 탈출할 기회야!"},

    {"17_1","저 괴물을 어떻게든 쫓아낼 수 없을까……"},
    {"17_2","숨어 있는 사람에게 안경을 건네서 괴물과 싸우게 하자!"},

    {"18_1","상사가 자고 있어…… 탭해 보자!"},
    {"18_2","상사를 오른쪽 방 의자에 앉히면 무슨 일이 일어날 거야……!"},

    {"19_1","연못 속에 뭔가 있는 것 같은데……"},
    {"19_2","뜰채로 거북이를 잡았으면 수조에 넣어 주자!"},

    {"20_1","고래에게 이것저것 줘 보자."},
    {"20_2","낚싯대로 수조 속 물고기를 낚아서 고래에게 줘 보자."},

    {"21_1","손에 넣은 레코드를 턴테이블에 올려 보자."},
    {"21_2","D와 J의 색에 맞춰서 레코드를 놓아 보자."},

    {"22_1","문 앞에 있는 불량배들을 어떻게든 비키게 할 수 없을까……?"},
    {"22_2","불량배들에게 낚싯대를 건네주면 무슨 일이 일어날 거야!"},

    {"23_1","부자는 시원한 음료를 마시고 싶어 해!"},
    {"23_2","고참 여직원에게 따끈한 음료를 건네면 100엔을 떨어뜨릴 거야!"},

    {"24_1","벨을 울려서 상사들이 방에서 나가게 하자!"},
    {"24_2","가위로 강아지 목줄을 잘라서 손에 넣은 다음, 창문으로 탈출하자!"},

    {"25_1","눈사람을 벽난로 앞에 두면 양동이를 얻을 수 있어. 양동이로 물을 떠 보자!"},
    {"25_2","벽난로 불을 끄면 산타가 침대에 걸린 양말에 선물을 넣어 줄 거야!"},

    {"26_1","상사가 담배를 피우고 싶어 하는 것 같아."},
    {"26_2","상사에게 담배를 건넨 다음 골판지 상자 속에 숨어 보자!"},

    {"27_1","상사 밑에 방석 다섯 장을 깔려면 우선 불량배의 방석 두 장을 훔치자!"},
    {"27_2","평사원에게 바나나를 주면 숨겨진 방석을 얻을 수 있어!"},

    {"28_1","램프 색을 바꾸고 버튼을 눌러서 정답인지 확인해 보자."},
    {"28_2","넥타이 색과 램프 색을 맞추자! 왼쪽부터 파랑, 노랑, 빨강이야!"},

    {"29_1","벌을 상사 옆으로 유인해서 상사가 자리를 뜨게 하자!"},
    {"29_2","상사가 떠나면 잠자리채로 벌을 잡아서 탈출로를 열자!"},

    {"30_1","부품을 모아서 로켓을 완성하자!"},
    {"30_2","완성한 로켓을 발사대에 올리고 우주복을 스와이프하자!"},

    {"31_1","어딘가에 열쇠가 숨겨져 있는 것 같은 느낌이 들어."},
    {"31_2","화분 밑이 수상해!"},

    {"32_1","젊은 직원을 퇴근시킬 방법을 찾아보자."},
    {"32_2","드라이버로 분전반을 열면 차단기를 내릴 수 있어!"},

  };


}
