/*
 * Holds the game's fixed data as compile-time constants and static tables, with no behaviour of
 * its own. Item tag strings of the form "item/..." resolve to pop-up image names through
 * TagToImageDic, where ITEM_NONE resolves to an empty string. Collected items are numbered 1 to 40
 * in a pair of mutually inverse dictionaries, and the same numbers, minus one, index the parallel
 * name and detail lists. Per-stage data is sized to STAGE_SP, 25 stages: ChangeSceneText has 25
 * lines and HintDic has three hints for each stage. GoImageNoConvert maps each key 0 to 47 to a
 * distinct value from 1 to 48, for example 2 to 47 and 11 to 28.
 */
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// All members are const or static, so the class is used without instances and carries no
/// per-object state. Const strings and ints are copied into the reading code at compile time. The
/// static dictionaries and collections are built once, in declaration order, by the type's static
/// initializer. An exception thrown by any of those initializers, such as one for a duplicate
/// dictionary key, surfaces as a TypeInitializationException on first use of any static field.
/// </summary>
public class Const {
	//ステージ数
	public const int STAGE_SP = 25;
	// オープニングテキスト
	public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> OPText_J = new string[] {
		"むかしむかし、\nあるところに\nとても酔っぱらった\n男がおりました",
		"男が\nふと下をみると・・・",
		"真っ白な本が\n置いてありました。",
		"その本を手に取り\n開いてみると・・・",
		"まばゆい光が現れ\n男を包み込みました。",
		"男はどうやら、\n本の世界に入り込んで\nしまったようです。",
		"男は一体\nどうなってしまうのか？",
		"さあ、物語の\nはじまり、はじまり～"
	}.ToList().AsReadOnly();
	//シーン遷移の前のテキスト
	public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> ChangeSceneText = new string[] {
		"桃を育てよう",
		"おばあさんを川へ洗濯へ",
		"桃をおばあさんへ",
		"桃を割ろう",
		"きびだんごをつくろう",
		"イヌ・サル・キジを集めよう",
		"鬼たちを眠らせよう",
		"桃太郎からの脱出",
		"鶴を助けよう",
		"手当をしよう",
		"鶴を変身させよう",
		"おじいさんの家を探そう",
		"はたおり機を直そう",
		"殿に反物を売ろう",
		"正体を明かそう",
		"鶴の恩返しからの脱出",
		"ポチを見つけよう",
		"お宝を埋めよう",
		"ポチの木を育てよう",
		"おじいさんを眠らせよう",
		"枯れ木にしよう",
		"灰で花を咲かせよう",
		"殿を呼ぼう",
		"花さかじいさんからの脱出",
		"脱出しよう"
	}.ToList().AsReadOnly();
	// ポップに出現する各アイテムの表示画像
	public const string PopItemEiyou = "m07_eiyou_pop";
	/// <summary>
	/// Each PopItem constant is an image name string, and TagToImageDic pairs every TAG_ constant
	/// with one of them. Editing a value here therefore changes the image for each tag that
	/// references that constant. Several tags share one constant, as traced at PopItemKinoko1 and
	/// PopItemDaikon below.
	/// </summary>
	public const string PopItemKumo = "m08_kumo_pop";
	public const string PopItemUwagi1 = "m19_uwagi1_pop";
	public const string PopItemUwagi2 = "m20_uwagi2_pop";
	public const string PopItemMonpe1 = "m21_monpe1_pop";
	public const string PopItemMonpe2 = "m22_monpe2_pop";
	public const string PopItemOke1 = "m23_oke1_pop";
	public const string PopItemOke2 = "m24_oke2_pop";
	public const string PopItemKanaduti = "m31_kanaduti_pop";
	public const string PopItemHoutyou1 = "m35_houtyou1_pop";
	public const string PopItemHoutyou2 = "m36_houtyou2_pop";
	public const string PopItemHoutyou3 = "m37_houtyou3_pop";
	public const string PopItemTogiishi = "m38_togiishi_pop";
	public const string PopItemSumi1 = "m42-1_sumi1-1_pop";
	public const string PopItemSumi2 = "m42-2_sumi1-2_pop";
	public const string PopItemKibi = "m48_kibi_pop";
	public const string PopItemKibitaketa = "m49_kibitaketa_pop";
	public const string PopItemSato = "m50_sato_pop";
	public const string PopItemSio = "m51_sio_pop";
	public const string PopItemSuribati = "m52_suribati1_pop";
	public const string PopItemSuribou = "m55-1_suribou1_pop";
	public const string PopItemKibidango = "m56_kibidango_pop";
	public const string PopItemMatti = "m57_matti_pop";
	public const string PopItemHisyaku1 = "m58_hisyaku1_pop";
	public const string PopItemHisyaku2 = "m59_hisyaku2_pop";
	public const string PopItemEda = "m61_eda1_pop";
	public const string PopItemHana1 = "m64-1_hana1_pop";
	public const string PopItemHana2 = "m64-2_hana2_pop";
	public const string PopItemHana3 = "m64-3_hana3_pop";
	public const string PopItemHanataba = "m65_hanataba_pop";
	public const string PopItemHappa = "m66_happa_pop";
	public const string PopItemHone = "m67_hone_pop";
	public const string PopItemInu = "m68_inu1_pop";
	public const string PopItemSaru = "m71_saru1_pop";
	/// <summary>
	/// TagToImageDic maps TAG_Kinoko11, TAG_Kinoko12 and TAG_Kinoko13 all to this one value, while
	/// TAG_Kinoko2 gets PopItemKinoko2. The three tags stay distinct keys but show the same image,
	/// so giving them separate images means adding constants and re-pointing those three entries.
	/// </summary>
	public const string PopItemKinoko1 = "m73_kinoko1_pop";
	public const string PopItemKinoko2 = "m74_kinoko2_pop";
	public const string PopItemKinobou1 = "m76_kinobou1_pop";
	public const string PopItemKinobou2 = "m77_kinobou2_pop";
	public const string PopItemHyoutan1 = "m81_hyoutan1_pop";
	public const string PopItemHyoutan2 = "m82_hyoutan2_pop";
	public const string PopItemScoop = "m98_sukoopu";
	public const string PopItemYakusou1 = "m101_yakusou1_pop";
	public const string PopItemYakusou2 = "m102_yakusou2_pop";
	public const string PopItemKusuri = "m104_kusuri_pop";
	public const string PopItemHoutai = "m105-2_houtai_pop";
	public const string PopItemMahounotubo1 = "m108_mahounotubo1_pop";
	public const string PopItemMahounotubo2 = "m109_mahounotubo2_pop";
	public const string PopItemHon1 = "m111_hon1_pop";
	public const string PopItemHon2 = "m112_hon2_pop";
	public const string PopItemHon3 = "m113-1_hon3_pop";
	public const string PopItemMahoustick = "m114_mahoustik_pop";
	public const string PopItemEda2 = "m115_eda2_pop";
	public const string PopItemYajirusi1 = "m117_ yajirusi1_pop";
	public const string PopItemYajirusi2 = "m118_ yajirusi2_pop";
	public const string PopItemYajirusi3 = "m119_yajirusi3_pop";
	public const string PopItemYajirusi4 = "m120_ yajirusi4_pop";
	public const string PopItemNeji = "m126_neji_pop";
	public const string PopItemtanmono = "m131_tanmono";
	public const string PopItemTubo = "m129_karai tubo_pop";
	public const string PopItemOkashi = "m130_okashi_pop";
	public const string PopItemRousoku2 = "m135_rousoku2_pop";
	public const string PopItemRousoku1 = "m136_rousoku1_pop";
	public const string PopItemMekaTubasa = "m141_meka tubasa_pop";
	public const string PopItemHikaruIshi = "m142_hikaru ishi_pop";
	public const string PopItemKitubasa = "m143_kitubasa_pop";
	/// <summary>
	/// Shared by TAG_Daikon and TAG_Daikon2 in TagToImageDic, so both tags yield this same image
	/// name.
	/// </summary>
	public const string PopItemDaikon = "m145_daikon_pop";
	public const string PopItemKuwa = "m149_kuwa_pop";
	public const string PopItemOoban = "m150_ooban_pop";
	public const string PopItemKoban = "m151_koban_pop";
	public const string PopItemHougyoku = "m152_hougyoku_pop";
	public const string PopItemSenkou = "m155_senkou_pop";
	public const string PopItemWitch = "c50_witch2_pop";
	public const string PopItemSikibuton = "m156_shikibuton1_pop";
	public const string PopItemKakebuton = "m158_kakebuton1_pop";
	public const string PopItemMakura = "m160_makura_pop";
	public const string PopItemFruitMix = "m162_fruitextract_pop";
	public const string PopItemIchigo = "m163_ithigo_pop";
	public const string PopItemMikan = "m164_mikan_pop";
	public const string PopItemZaru1 = "m171_zaru1_pop";
	public const string PopItemZaru2 = "m172_zaru2_pop";
	public const string PopItemKine = "m173_kine_pop";
	public const string PopItemHanasakaJi = "c66_hanasakaji3_Pop";
	/// <summary>
	/// Holds the same string as PopItemIjiwaruNawa, so TAG_IjiwaruJi and TAG_IjiwaruNawa resolve to
	/// identical image names. Because the two constants are separate fields, changing one leaves
	/// the other tag on the old image.
	/// </summary>
	public const string PopItemIjiwaruJi = "c60_ijiwaruji2_pop";
	public const string PopItemFude = "m174_fude_pop";
	public const string PopItemNinja = "m175_ninjya_pop";
	public const string PopItemHasami = "m176_hasami_pop";
	public const string PopItemKami = "m177_kami_pop";
	public const string PopItemTegami = "m179_tegami_pop";
	public const string PopItemNawa = "m182_nawa_pop";
	public const string PopItemKagi = "m184_kagi1_pop";
	public const string PopItemTono = "c57_tono5_pop";
	public const string PopItemIjiwaruNawa = "c60_ijiwaruji2_pop";
	public const string PopItemPoti = "c63_poti3_pop";
	public const string PopItemEhon1 = "m196_ehon1_pop";
	public const string PopItemEhon2 = "m197_ehon2_pop";
	public const string PopItemEhon3 = "m198_ehon3_pop";
	public const string PopItemEhon4 = "m199_ehon4_pop";
	public const string PopItemHuutou = "m201_ehon6_pop";
	public const string PopItemEhonSet = "m202_ehonset_pop";
	public const string PopItemToy1 = "m206_toy1_pop";
	public const string PopItemToy2 = "m207_toy2_pop";
	public const string PopItemKagi2 = "m210_kagi2_pop";
	public const string PopItemBoy = "c70_children1_pop";

	//アイテムだよ
	public const string ITEM_NONE = "ITEM_NONE";
	//アイテムのタグと画像名を関連付け
	public const string TAG_Eiyou = "item/eiyou";
	/// <summary>
	/// The TAG_ values all follow the pattern "item/" plus a lower-case word, and they serve as the
	/// keys of TagToImageDic. They must stay distinct from each other and from ITEM_NONE. The
	/// dictionary's collection initializer calls Add for each pair, and a repeated key throws
	/// ArgumentException while the static fields are being built.
	/// </summary>
	public const string TAG_Kumo = "item/kumo";
	public const string TAG_Uwagi1 = "item/uwagi1";
	public const string TAG_Uwagi2 = "item/uwagi2";
	public const string TAG_Monpe1 = "item/monpe1";
	public const string TAG_Monpe2 = "item/monpe2";
	public const string TAG_Oke1 = "item/oke1";
	public const string TAG_Oke2 = "item/oke2";
	public const string TAG_Kanaduti = "item/kanaduti";
	public const string TAG_Togiishi = "item/togiishi";
	public const string TAG_Houtyou1 = "item/houtyou1";
	public const string TAG_Houtyou2 = "item/houtyou2";
	public const string TAG_Houtyou3 = "item/houtyou3";
	public const string TAG_Hana1 = "item/hana1";
	public const string TAG_Hana2 = "item/hana2";
	public const string TAG_Hana3 = "item/hana3";
	public const string TAG_Hanataba = "item/hanataba";
	public const string TAG_Eda = "item/eda";
	public const string TAG_Happa = "item/happa";
	public const string TAG_Saru = "item/saru";
	public const string TAG_Hone = "item/hone";
	public const string TAG_Inu = "item/inu";
	public const string TAG_Suribou = "item/suribou";
	public const string TAG_Suribati = "item/suribati";
	public const string TAG_Kibi = "item/kibi";
	public const string TAG_Kibidango = "item/kibidango";
	public const string TAG_Kinoko11 = "item/kinoko11";
	public const string TAG_Kinoko12 = "item/kinoko12";
	public const string TAG_Kinoko13 = "item/kinoko13";
	public const string TAG_Kinoko2 = "item/kinoko2";
	public const string TAG_Kinobou1 = "item/kinobou1";
	public const string TAG_Kinobou2 = "item/kinobou2";
	public const string TAG_Hyoutan1 = "item/hyoutan1";
	public const string TAG_Hyoutan2 = "item/hyoutan2";
	public const string TAG_Scoop = "item/scoop";
	public const string TAG_Houtai = "item/houtai";
	public const string TAG_Yakusou1 = "item/yakusou1";
	public const string TAG_Yakusou2 = "item/yakusou2";
	public const string TAG_Kusuri = "item/kusuri";
	public const string TAG_Eda2 = "item/eda2";
	public const string TAG_MagicalTubo1 = "item/magicaltubo1";
	public const string TAG_MagicalTubo2 = "item/magicaltubo2";
	public const string TAG_Hon1 = "item/hon1";
	public const string TAG_Hon2 = "item/hon2";
	public const string TAG_Hon3 = "item/hon3";
	public const string TAG_MagicalStick = "item/magicalstick";
	public const string TAG_Yajirusi1 = "item/yajirusi1";
	public const string TAG_Yajirusi2 = "item/yajirusi2";
	public const string TAG_Yajirusi3 = "item/yajirusi3";
	public const string TAG_Yajirusi4 = "item/yajirusi4";
	public const string TAG_Neji = "item/neji";
	public const string TAG_Tanmono = "item/tanmono";
	public const string TAG_KaraiTubo = "item/karaitubo";
	public const string TAG_Okasi = "item/okasi";
	public const string TAG_Hisyaku1 = "item/hisyaku1";
	public const string TAG_Hisyaku2 = "item/hisyaku2";
	public const string TAG_Rousoku2 = "item/rousoku2";
	public const string TAG_Rousoku1 = "item/rousoku1";
	public const string TAG_MekaTubasa = "item/mekatubasa";
	public const string TAG_KiTubasa = "item/kitubasa";
	public const string TAG_Hikaruisi = "item/hikaruisi";
	public const string TAG_Daikon = "item/daikon";
	/// <summary>
	/// A separate key from TAG_Daikon but mapped to the same PopItemDaikon image, so the two tags
	/// differ only in the tag string itself.
	/// </summary>
	public const string TAG_Daikon2 = "item/daikon2";
	public const string TAG_Kuwa = "item/kuwa";
	public const string TAG_Ooban = "item/ooban";
	public const string TAG_Koban = "item/koban";
	public const string TAG_Hougyoku = "item/hougyoku";
	public const string TAG_Senkou = "item/senkou";
	public const string TAG_Witch = "item/witch";
	public const string TAG_Sikibuton = "item/sikibuton";
	public const string TAG_Kakebuton = "item/kakebuton";
	public const string TAG_Makura = "item/makura";
	public const string TAG_FruitMix = "item/fruitmix";
	public const string TAG_Ichigo = "item/ichigo";
	public const string TAG_Mikan = "item/mikan";
	public const string TAG_Zaru1 = "item/zaru1";
	public const string TAG_Zaru2 = "item/zaru2";
	public const string TAG_Kine = "item/kine";
	/// <summary>
	/// Resolves through TagToImageDic to PopItemIjiwaruJi, whose string equals that of
	/// PopItemIjiwaruNawa, the target of TAG_IjiwaruNawa below.
	/// </summary>
	public const string TAG_IjiwaruJi = "item/ijiwaruji";
	public const string TAG_HanasakaJi = "item/hanasakaji";
	public const string TAG_Fude = "item/fude";
	public const string TAG_Ninja = "item/ninja";
	public const string TAG_Hasami = "item/hasami";
	public const string TAG_Kami = "item/kami";
	public const string TAG_Tegami = "item/tegami";
	public const string TAG_Nawa = "item/nawa";
	public const string TAG_Kagi = "item/kagi";
	public const string TAG_Tono = "item/tono";
	public const string TAG_IjiwaruNawa = "item/ijiwarunawa";
	public const string TAG_Poti = "item/poti";
	public const string TAG_Ehon1 = "item/ehon1";
	public const string TAG_Ehon2 = "item/ehon2";
	public const string TAG_Ehon3 = "item/ehon3";
	public const string TAG_Ehon4 = "item/ehon4";
	public const string TAG_Huutou = "item/huutou";
	public const string TAG_Ehonset = "item/ehonset";
	public const string TAG_Toy1 = "item/toy1";
	public const string TAG_Toy2 = "item/toy2";
	public const string TAG_Kagi2 = "item/kagi2";
	/// <summary>
	/// A new tag needs its own entry in TagToImageDic as well. Reading the dictionary's indexer
	/// with a tag that has no entry throws KeyNotFoundException, whereas TryGetValue returns false.
	/// Example: TagToImageDic[TAG_Boy] gives "c70_children1_pop".
	/// </summary>
	public const string TAG_Boy = "item/boy";


	//アイテムのタグと画像名を関連付け
	public static Dictionary<string, string> TagToImageDic = new Dictionary<string, string>(){
		{ ITEM_NONE, "" },
		{ TAG_Eiyou, PopItemEiyou },
		{ TAG_Kumo, PopItemKumo },
		{ TAG_Uwagi1, PopItemUwagi1 },
		{ TAG_Uwagi2, PopItemUwagi2 },
		{ TAG_Monpe1, PopItemMonpe1 },
		{ TAG_Monpe2, PopItemMonpe2 },
		{ TAG_Oke1, PopItemOke1 },
		{ TAG_Oke2, PopItemOke2 },
		{ TAG_Kanaduti, PopItemKanaduti },
		{ TAG_Togiishi, PopItemTogiishi },
		{ TAG_Houtyou1, PopItemHoutyou1 },
		{ TAG_Houtyou2, PopItemHoutyou2 },
		{ TAG_Houtyou3, PopItemHoutyou3 },
		{ TAG_Hana1, PopItemHana1 },
		{ TAG_Hana2, PopItemHana2 },
		{ TAG_Hana3, PopItemHana3 },
		{ TAG_Hanataba, PopItemHanataba },
		{ TAG_Eda, PopItemEda },
		{ TAG_Happa, PopItemHappa },
		{ TAG_Saru, PopItemSaru },
		{ TAG_Hone, PopItemHone },
		{ TAG_Inu, PopItemInu },
		{ TAG_Suribou, PopItemSuribou },
		{ TAG_Suribati, PopItemSuribati },
		{ TAG_Kibi, PopItemKibi },
		{ TAG_Kibidango, PopItemKibidango },
		{ TAG_Kinoko11, PopItemKinoko1 },
		{ TAG_Kinoko12, PopItemKinoko1 },
		{ TAG_Kinoko13, PopItemKinoko1 },
		{ TAG_Kinoko2, PopItemKinoko2 },
		{ TAG_Kinobou1, PopItemKinobou1 },
		{ TAG_Kinobou2, PopItemKinobou2 },
		{ TAG_Hyoutan1, PopItemHyoutan1 },
		{ TAG_Hyoutan2, PopItemHyoutan2 },
		{ TAG_Scoop, PopItemScoop },
		{ TAG_Houtai, PopItemHoutai },
		{ TAG_Yakusou1, PopItemYakusou1 },
		{ TAG_Yakusou2, PopItemYakusou2 },
		{ TAG_Kusuri, PopItemKusuri },
		{ TAG_Eda2, PopItemEda2 },
		{ TAG_MagicalTubo1, PopItemMahounotubo1 },
		{ TAG_MagicalTubo2, PopItemMahounotubo2 },
		{ TAG_Hon1, PopItemHon1 },
		{ TAG_Hon2, PopItemHon2 },
		{ TAG_Hon3, PopItemHon3 },
		{ TAG_MagicalStick, PopItemMahoustick },
		{ TAG_Yajirusi1, PopItemYajirusi1 },
		{ TAG_Yajirusi2, PopItemYajirusi2 },
		{ TAG_Yajirusi3, PopItemYajirusi3 },
		{ TAG_Yajirusi4, PopItemYajirusi4 },
		{ TAG_Neji, PopItemNeji },
		{ TAG_Tanmono, PopItemtanmono },
		{ TAG_KaraiTubo, PopItemTubo },
		{ TAG_Okasi, PopItemOkashi },
		{ TAG_Hisyaku1, PopItemHisyaku1 },
		{ TAG_Hisyaku2, PopItemHisyaku2 },
		{ TAG_Rousoku2, PopItemRousoku2 },
		{ TAG_Rousoku1, PopItemRousoku1 },
		{ TAG_MekaTubasa, PopItemMekaTubasa },
		{ TAG_KiTubasa, PopItemKitubasa },
		{ TAG_Hikaruisi, PopItemHikaruIshi },
		{ TAG_Daikon, PopItemDaikon },
		{ TAG_Daikon2, PopItemDaikon },
		{ TAG_Kuwa, PopItemKuwa },
		{ TAG_Ooban, PopItemOoban },
		{ TAG_Koban, PopItemKoban },
		{ TAG_Hougyoku, PopItemHougyoku },
		{ TAG_Senkou, PopItemSenkou },
		{ TAG_Witch, PopItemWitch },
		{ TAG_Sikibuton, PopItemSikibuton },
		{ TAG_Kakebuton, PopItemKakebuton },
		{ TAG_Makura, PopItemMakura },
		{ TAG_FruitMix, PopItemFruitMix },
		{ TAG_Ichigo, PopItemIchigo },
		{ TAG_Mikan, PopItemMikan },
		{ TAG_Zaru1, PopItemZaru1 },
		{ TAG_Zaru2, PopItemZaru2 },
		{ TAG_Kine, PopItemKine },
		{ TAG_HanasakaJi, PopItemHanasakaJi },
		{ TAG_IjiwaruJi, PopItemIjiwaruJi },
		{ TAG_Fude, PopItemFude },
		{ TAG_Ninja, PopItemNinja },
		{ TAG_Hasami, PopItemHasami },
		{ TAG_Kami, PopItemKami },
		{ TAG_Tegami, PopItemTegami },
		{ TAG_Nawa, PopItemNawa },
		{ TAG_Kagi, PopItemKagi },
		{ TAG_Tono, PopItemTono },
		{ TAG_IjiwaruNawa, PopItemIjiwaruNawa },
		{ TAG_Poti, PopItemPoti },
		{ TAG_Ehon1, PopItemEhon1 },
		{ TAG_Ehon2, PopItemEhon2 },
		{ TAG_Ehon3, PopItemEhon3 },
		{ TAG_Ehon4, PopItemEhon4 },
		{ TAG_Huutou, PopItemHuutou },
		{ TAG_Ehonset, PopItemEhonSet },
		{ TAG_Toy1, PopItemToy1 },
		{ TAG_Toy2, PopItemToy2 },
		{ TAG_Kagi2, PopItemKagi2 },
		{ TAG_Boy, PopItemBoy }
	};


	//マーキングアイテムのタグと、アイテムの画像名を関連付け
	public static Dictionary<int, string> TypeIdToImage = new Dictionary<int, string> {
		{ 0, "m83-1_inu4" },
		{ 1, "m84-1_saru3" },
		{ 2, "m85-1_kiji1" },
		{ 3, "m86-1_namakeoni1" },
		{ 4, "m87-1_zaihou1" },
		{ 5, "m88-1_keito1" },
		{ 6, "m89-1_pagu1" },
		{ 7, "m90-1_niwatori1" },
		{ 8, "m91-1_gorira1" },
		{ 9, "m92-1_momotarouhige1" }
	};

	/// <summary>
	/// Keyed by the same ids 0 to 9 as TypeIdToImage. Each id's value shares its stem with that
	/// table's value, differing in the -1/-2 part of the prefix and the trailing digit; for id 0
	/// the pair is "m83-1_inu4" and "m83-2_inu5". Both tables must cover the same ids. An id
	/// outside 0 to 9 is absent from both, so an indexer lookup throws KeyNotFoundException.
	/// </summary>
	public static Dictionary<int, string> TypeIdToGroundImage = new Dictionary<int, string> {
		{ 0, "m83-2_inu5" },
		{ 1, "m84-2_saru4" },
		{ 2, "m85-2_kiji2" },
		{ 3, "m86-2_namakeoni2" },
		{ 4, "m87-2_zaihou2" },
		{ 5, "m88-2_keito2" },
		{ 6, "m89-2_pagu2" },
		{ 7, "m90-2_niwatori2" },
		{ 8, "m91-2_gorira2" },
		{ 9, "m92-2_momotarouhige2" }
	};

	/// <summary>
	/// Four entries with keys 0 to 3, where both numbers inside each value equal the key plus two:
	/// 0 gives "c59-2_ijiwaruji1-2" and 3 gives "c59-5_ijiwaruji1-5". A key below 0 or above 3 has
	/// no entry, so an indexer lookup throws KeyNotFoundException.
	/// </summary>
	public static Dictionary<int, string> IjiwaruImageDic = new Dictionary<int, string> {
		{ 0, "c59-2_ijiwaruji1-2" },
		{ 1, "c59-3_ijiwaruji1-3" },
		{ 2, "c59-4_ijiwaruji1-4" },
		{ 3, "c59-5_ijiwaruji1-5" }
	};

	//ゴーステージへ移行した時に、元画像に対応した番号を返す
	public static Dictionary<int, int> GoImageNoConvert = new Dictionary<int, int>(){
		{ 0, 1 },
		{ 1, 2 },
		{ 2, 47 },
		{ 3, 3 },
		{ 4, 4 },
		{ 5, 5 },
		{ 6, 6 },
		{ 7, 7 },
		{ 8, 8 },
		{ 9, 9 },
		{ 10, 10 },
		{ 11, 28 },
		{ 12, 11 },
		{ 13, 38 },
		{ 14, 39 },
		{ 15, 12 },
		{ 16, 40 },
		{ 17, 48 },
		{ 18, 13 },
		{ 19, 14 },
		{ 20, 15 },
		{ 21, 16 },
		{ 22, 17 },
		{ 23, 18 },
		{ 24, 19 },
		{ 25, 20 },
		{ 26, 21 },
		{ 27, 41 },
		{ 28, 42 },
		{ 29, 43 },
		{ 30, 22 },
		{ 31, 44 },
		{ 32, 23 },
		{ 33, 24 },
		{ 34, 45 },
		{ 35, 25 },
		{ 36, 26 },
		{ 37, 27 },
		{ 38, 29 },
		{ 39, 30 },
		{ 40, 31 },
		{ 41, 46 },
		{ 42, 32 },
		{ 43, 33 },
		{ 44, 34 },
		{ 45, 35 },
		{ 46, 36 },
		{ 47, 37 },
	};

	public const string ICON_CLASS = "iconlinks";
	public const string ICON_NAME = "iconname";
	public const string ICON_URL = "url";

	public const string END_REVIEWED = "END_REVIEWED";

	public const string SHOWED_AD = "SHOWED_AD";

	//所持できるアイテムの最大数
	public const int ITEM_MAX = 32;
	//スペシャルのシーン名
	public const string SP_SCENE = "stage25";
	//サウンド設定
	public const string SOUND_CONFIG = "SOUND_CONFIG";
	//操作説明を出すかどうか
	public const string SHOW_HOWTO = "SHOW_HOWTO";
	
	// シーンの名称
	public const string SCENE_TITLE = "title";
	public const string SCENE_SELECT = "select";
	/// <summary>
	/// SP_SCENE, "stage25", equals this value followed by STAGE_SP, 25. Changing any one of these
	/// three constants without the others breaks that equality.
	/// </summary>
	public const string SCENE_STAGE = "stage";
	public const string SCENE_ITEMS = "items";
	public const string SCENE_ENDING = "ending";
	public const string SCENE_COLLECT = "collection";
	
	//暗黙的に指示したかどうか
	public const string SHOWED_OP = "SHOWED_OP";
	public const string SHOWED_ED = "SHOWED_ED";
	/// <summary>
	/// SHOWED_CL_ and SHOWED_GO_ end in an underscore, the same form as ITEM_, whose comment
	/// describes a prefix placed before a stored name. SHOWED_OP and SHOWED_ED carry no trailing
	/// underscore.
	/// </summary>
	public const string SHOWED_CL_ = "SHOWED_CL_";
	public const string SHOWED_GO_ = "SHOWED_GO_";

	//エンディング画像のパスだよ
	public const string ENDING_IMAGE_PATH = "ClearScene/";
	//ポップしたアイテム画像のパスだよ
	public const string POP_ITEM_IMAGE_PATH = "Item/";
	//シェア画像のパス
	public const string SHARE_IMAGE_PATH = "newimages/share/";
	//アイテムを集めたかどうかをPlayerPrefｓに保存する時の文字列先頭につける文字
	public const string ITEM_	= "ITEM_OWN_";
	//アイテムでもらったオブジェクトの個数の総数
	public const string ITEM_COUNT = "ITEM_COUNT";
	//ヒントを見る権利を得たステージ
	public const string HINT_SHOWED_STAGE_ = "HINT_SHOWED_STAGE_";
	//ヒントを見る権利を得たスペシャルステージ
	public const string HINT_SHOWED_SP = "HINT_SHOWED_SP";
	// セレクトシーンから遷移したことの目印
	//ステージから他のシーンに移行したらここに飛んでくる
	public const string FROM_SCENE = "FROM_SCENE";
	// ゴーステージに遷移したときの目印
	public const string FROM_GO = "FROM_GO";
	// コレクションに遷移したときの目印
	public const string FROM_CL = "FROM_CL";
	//タイトルメニューから遷移したら０
	public const string FROM_MENU = "FROM_MENU";
	//クリアしたステージのフラグ
	public const string CLEARED_SCENE_ = "CLEARED_SCENE_";

	//取ったことがある拾理アイテムのディクショナリー
	public static Dictionary<string, int> ItemDicToNumber = new Dictionary<string, int>() {
		{ "m13_umbrella_pop", 1 },
		{ "m14_club_pop", 2 },
		{ "m19_hera_pop", 3 },
		{ "m15_drink_pop", 4 },
		{ "m38_neko_pop", 5 },
		{ "m45_onion_pop", 6 },
		{ "m46_feed_pop", 7 },
		{ "m28_hairpiece_pop", 8 },
		{ "m58_nata_pop", 9 },
		{ "m63_kaguya_pop", 10 },
		{ "m66_tea_pop", 11 },
		{ "m67_dango_pop", 12 },
		{ "m70_water_pop", 13 },
		{ "m71_beer_pop", 14 },
		{ "m73_mohawk_pop", 15 },
		{ "m80_net_pop", 16 },
		{ "m213_step_pop", 17 },
		{ "m93_orange_pop", 18 },
		{ "m97_spoon_pop", 19 },
		{ "m98_glasses_pop", 20 },
		{ "m105_3dglasses_pop", 21 },
		{ "m111_fishing_pop", 22 },
		{ "m116_pump_pop", 23 },
		{ "m123_bait_pop", 24 },
		{ "m124_bone_pop", 25 },
		{ "m125_fish_pop", 26 },
		{ "m88_rod1_pop", 27 },
		{ "m128_record1_pop", 28 },
		{ "m147_juice1_pop", 29 },
		{ "m148_juice2_pop", 30 },
		{ "m154_rope2_pop", 31 },
		{ "m155_scissors_pop", 32 },
		{ "m161_snowman1_pop", 33 },
		{ "m164_bucket1_pop", 34 },
		{ "m215_hummer_pop", 35 },
		{ "m176_cushion_pop", 36 },
		{ "m177_book_pop", 37 },
		{ "m178_banana_pop", 38 },
		{ "m191_rocket1_pop", 39 },
		{ "m207_picture_pop", 40 }
	};
	/// <summary>
	/// Inverse of ItemDicToNumber: both hold the same 40 pairs of numbers 1 to 40 and image names.
	/// An edit to one needs the mirrored edit in the other, or a round trip from name to number and
	/// back breaks. Example: ItemDicToNumber["m213_step_pop"] is 17 and ItemDicToName[17] is
	/// "m213_step_pop". There is no key 0, so a 0-based position has no entry until it is raised by
	/// one.
	/// </summary>
	public static Dictionary<int, string> ItemDicToName = new Dictionary<int, string>() {
		{ 1, "m13_umbrella_pop" },
		{ 2, "m14_club_pop" },
		{ 3, "m19_hera_pop" },
		{ 4, "m15_drink_pop" },
		{ 5, "m38_neko_pop" },
		{ 6, "m45_onion_pop" },
		{ 7, "m46_feed_pop" },
		{ 8, "m28_hairpiece_pop" },
		{ 9, "m58_nata_pop" },
		{ 10, "m63_kaguya_pop" },
		{ 11, "m66_tea_pop" },
		{ 12, "m67_dango_pop" },
		{ 13, "m70_water_pop" },
		{ 14, "m71_beer_pop" },
		{ 15, "m73_mohawk_pop" },
		{ 16, "m80_net_pop" },
		{ 17, "m213_step_pop" },
		{ 18, "m93_orange_pop" },
		{ 19, "m97_spoon_pop" },
		{ 20, "m98_glasses_pop" },
		{ 21, "m105_3dglasses_pop" },
		{ 22, "m111_fishing_pop" },
		{ 23, "m116_pump_pop" },
		{ 24, "m123_bait_pop" },
		{ 25, "m124_bone_pop" },
		{ 26, "m125_fish_pop" },
		{ 27, "m88_rod1_pop" },
		{ 28, "m128_record1_pop" },
		{ 29, "m147_juice1_pop" },
		{ 30, "m148_juice2_pop" },
		{ 31, "m154_rope2_pop" },
		{ 32, "m155_scissors_pop" },
		{ 33, "m161_snowman1_pop" },
		{ 34, "m164_bucket1_pop" },
		{ 35, "m215_hummer_pop" },
		{ 36, "m176_cushion_pop" },
		{ 37, "m177_book_pop" },
		{ 38, "m178_banana_pop" },
		{ 39, "m191_rocket1_pop" },
		{ 40, "m207_picture_pop" }
	};

	/// <summary>
	/// Five language pairs, keyed by the suffixes JP, ZHTW, ZHCN, KO and EN. As the English pair
	/// reads, message 1 in each pair says to tap things that catch the player's attention, and
	/// message 2 says obtained items are used by swiping. Adding a language means adding both
	/// fields so the pairs stay complete.
	/// </summary>
	public static string howtoMsg1_JP = "気になったものをタップしてみよう。";
	public static string howtoMsg2_JP = "ゲットしたアイテムはスワイプすると使えるぞ。";
	public static string howtoMsg1_ZHTW = "輕觸看看你覺得好奇的東西吧。";
	public static string howtoMsg2_ZHTW = "獲得的物品可以透過滑動來使用喔。";
	public static string howtoMsg1_ZHCN = "点击一下在意的地方看看吧。";
	public static string howtoMsg2_ZHCN = "获得的物品滑动一下就可以使用了哦。";
	public static string howtoMsg1_KO = "마음에 드는 것을 탭해보자.";
	public static string howtoMsg2_KO = "획득한 아이템은 스와이프하면 쓸 수 있어.";
	public static string howtoMsg1_EN = "Tap any objects that catch your attention.";
	public static string howtoMsg2_EN = "You can use items you've obtained by swiping.";

	/// <summary>
	/// Each key is the stage number 1 to 25, an underscore, then a tier 1 to 3, giving 75 entries;
	/// "14_2" is the second hint for stage 14. Tier 1 and 2 texts are one line each, while tier 3
	/// texts give the full solution, many of them as numbered steps split by \n. Keys are plain
	/// strings, so "01_1" or "1-1" has no entry and the indexer throws KeyNotFoundException.
	/// </summary>
	public static Dictionary<string, string> HintDic = new Dictionary<string, string>() {
		{ "1_1", "雲ってフワフワしてクッションみたいだね。" },
		{ "2_1", "押し入れの中のつづらを開けてみよう。" },
		{ "3_1", "岩を壊しちゃおう。" },
		{ "4_1", "囲炉裏の灰の中を探してみよう。" },
		{ "5_1", "壁に貼っている紙が怪しいぞ・・・" },
		{ "6_1", "イヌは骨が欲しいみたい。" },
		{ "7_1", "青いキノコでどの鬼を眠らせるかがポイントだよ。" },
		{ "8_1", "流れてくるものは全部河岸に置こう。" },
		{ "9_1", "雪の盛り上がりをスコップでどけてみよう。" },
		{ "10_1", "緑と青の薬草が効くみたい。" },
		{ "11_1", "魔法の本から、魔法使いを呼んでみよう。" },
		{ "12_1", "なんだか変なものが３つあるぞ？" },
		{ "13_1", "はたおり機の部品が足りないみたい…" },
		{ "14_1", "お殿様の機嫌を直したいね。" },
		{ "15_1", "障子に穴を開けてみよう。" },
		{ "16_1", "鶴をパワーアップさせたいね。" },
		{ "17_1", "本来の姿じゃない犬がいるかも。" },
		{ "18_1", "畑の大根はカメが好物だよ。" },
		{ "19_1", "魔法の力が必要だね。" },
		{ "20_1", "お布団をしっかり敷きましょう。" },
		{ "21_1", "なんだか怪しい雲があるよ。" },
		{ "22_1", "杵をどこかに置いてみよう。" },
		{ "23_1", "ハサミでどこかを切ってみよう。" },
		{ "24_1", "意地悪じいさんが草から登場したステージを思い出してみよう。" },
		{ "25_1", "テレビを消して、使ったおもちゃは片付けようね。" },
		{ "1_2", "栄養剤があると桃が大きくなるかも。" },
		{ "2_2", "囲炉裏の火を消してみよう。" },
		{ "3_2", "水門はちゃんと閉めておこう。" },
		{ "4_2", "おばあさんに包丁を研いでもらおう。" },
		{ "5_2", "何度もタップしてみよう。" },
		{ "6_2", "サルは花束が欲しいみたい。" },
		{ "7_2", "青いキノコでスープを作るといいかも・・" },
		{ "8_2", "桃太郎に関係あるものは左に置こう。" },
		{ "9_2", "氷を割る道具をみつけよう。" },
		{ "10_2", "薬草をすりつぶして薬を作ろう。" },
		{ "11_2", "夜空の星に木の枝をつけてみよう。" },
		{ "12_2", "家の前の笠をよ～く見てみよう。" },
		{ "13_2", "右奥の壁がなんだか怪しいね。" },
		{ "14_2", "お殿様は食べたい味の順番が決まっているみたい" },
		{ "15_2", "ろうそくに火をつけてみよう。" },
		{ "16_2", "青い石には神秘のエネルギーが隠されているよ。" },
		{ "17_2", "汚れは水で落としてあげよう。" },
		{ "18_2", "大根はお宝と同じ価値があるみたい。" },
		{ "19_2", "お線香を供えたら、お墓に何度も触ってあげよう。" },
		{ "20_2", "宝玉をどこかに置くといいかも…" },
		{ "21_2", "フルーツエキスをどこに振りかけよう？" },
		{ "22_2", "木の下におじいさんを移動させてみよう。" },
		{ "23_2", "手紙を書いたら忍者に渡そう。" },
		{ "24_2", "意地悪じいさんを捕まえて牢屋にいれよう。" },
		{ "25_2", "お気に入りの絵本を３冊揃えよう。" },
		{ "1_3", "①クッション雲を木の下に配置。\n②下段右の桃を雲の上に落とす。\n③栄養剤を桃へ、桃が大きくなったら触ってみよう。" },
		{ "2_3", "上着ともんぺを囲炉裏の灰で汚して部屋に置こう。" },
		{ "3_3", "金づちで岩をくだき、水門を開けて桃が流れたら水門を閉めよう。" },
		{ "4_3", "焦げた包丁を砥石で研いでおじいさんに渡そう。" },
		{ "5_3", "キビ団子が出来たら桃太郎に渡そう！" },
		{ "6_3", "①木の枝で地面を掘って骨を見つける。\n②骨を犬に渡す。\n③３つの花を摘んで花束にしてサルに渡す。\n④イヌとサルを切り株に配置。\n⑤葉っぱをサルに渡す。" },
		{ "7_3", "①青キノコで門番とコックを眠らせる。\n②赤キノコで寝転んでる鬼を眠らせる。\n③木の棒に松明で火をつける。\n④鍋に火をつけて青キノコをいれる。\n⑤鍋にひょうたんをいれて青いヒョウタンにする。\n⑥青いヒョウタンでこん棒鬼とボス鬼を眠らせる。" },
		{ "8_3", "イヌ・サル・キジ・鬼・財宝を左に、その他は右に分けるのが正解だよ。" },
		{ "9_3", "金づちで氷を割ろう。" },
		{ "10_3", "薬を塗って包帯をまけば手当て完了だよ。" },
		{ "11_3", "①本が出来たら鶴の近くに置こう。\n②本を開いて、星の壺をスワイプしよう。\n③木の枝と一番右の星を合体させよう。\n④魔法の杖を魔法使いに渡したら、タップしよう。" },
		{ "12_3", "①大きな矢印を作ったら真ん中の家の空に置こう。\n②娘がやってきたら、玄関を開けてみよう。" },
		{ "13_3", "金づちで右奥の壁に穴を開けよう。ネジを機織り機につけたら直るよ。" },
		{ "14_3", "辛い壺、お菓子の順番で殿様にあげよう。\n殿の機嫌がよくなったら反物を渡そう。" },
		{ "15_3", "①障子を濡らして、穴を開ける\n②ろうそくを入手して、火鉢で火をつける\n③ロウソクを戻すと部屋の明かりがついて鶴のシルエットが浮かび上がるよ" },
		{ "16_3", "メカの翼を鶴に装着。\nメカニックになった鶴に青い石の力を与えよう。" },
		{ "17_3", "水がめの水を汚れた犬にかけるとポチが現れるよ。\nあとは、ポチを触ってあげてね。" },
		{ "18_3", "①クワで畑に穴を開けよう。\n②大判、小判、宝玉の順に穴に入れよう。\n③最後はクワで穴を埋めましょう。" },
		{ "19_3", "①オカマの魔法使いから線香をもらおう。\n②線香をお墓に供えて、お墓を何度もタップ。\n③ポチの幽霊が現れたら魔法の壺をもらおう。\n④魔法の壺で魔法使いを呼ぼう。\n⑤魔法使いをお墓のそばに連れてきたらタップしてみよう。" },
		{ "20_3", "①おじいさんを青いキノコで眠らせよう。\n②宝玉をかまどに置いてみよう。\n③ポチの幽霊から枕をもらおう。\n④布団を敷いて枕を置いたら枕を触ってみよう。" },
		{ "21_3", "イチゴとみかんをすり鉢を使ってフルーツエキスにする。\nフルーツエキスを木に振りまくとサルたちが現れて葉っぱを全部取っていくよ。" },
		{ "22_3", "木の下に花さかじいさんを移動させて、灰の入ったザルをスワイプ。\n鶴とキジがやってきて花が咲くよ。" },
		{ "23_3", "①ハサミで空を切って紙を入手。\n②紙を家の前に置こう。\n③筆と紙で手紙を書こう。\n④手紙を書いたら忍者に渡して、殿の元へ。\n⑤お殿様を木の下に移動させよう。" },
		{ "24_3", "①４人の意地悪じいさんの色を左からクリーム/茶色/緑/ピンクにしてボタンを押そう。\n②縄を手に入れたら、じいさんを捕まえる。\n③捕まえたじいさんを牢の中にいれよう。\n④一番右の草にいるヘビからカギをもらおう。\n⑤牢にカギをかけたら、ポチの幽霊が出現。\n⑥ポチを一番右の画面の空にスワイプしよう。" },
		{ "25_3", "絵本を３冊揃えておばあちゃんに読んでもらおう。\n白い本が現れたら、ゲットしてこれもおばあちゃんに読んでもらおう。" }
	};

	/// <summary>
	/// Forty display names in the same order as item numbers 1 to 40 of ItemDicToName, so the name
	/// for number n sits at index n - 1; number 18, "m93_orange_pop", is at index 17. The array is
	/// copied into a new List and wrapped read-only, so callers cannot add, remove or replace
	/// entries through this field. An index outside 0 to 39 throws ArgumentOutOfRangeException.
	/// </summary>
	public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> ItemName = new string[] {
		"ビニール傘",
		"ゴルフクラブ",
		"ヘラ",
		"栄養ドリンク",
		"猫じゃらし",
		"玉ねぎ",
		"ネコ缶",
		"ヅラ",
		"鉈",
		"姫",
		"緑茶",
		"団子",
		"水",
		"ビール",
		"モヒカン",
		"虫網",
		"脚立",
		"みかん",
		"スプーン",
		"赤いメガネ",
		"3Dメガネ",
		"魚とり網",
		"ポンプ",
		"エサ",
		"魚の骨",
		"魚",
		"釣り竿",
		"レコード",
		"あったか～いジュース",
		"つめた～いジュース",
		"リード",
		"ハサミ",
		"雪だるま",
		"バケツ",
		"ハンマー",
		"座布団",
		"ムフフな本",
		"バナナ",
		"ロケット",
		"たいせつなもの"
	}.ToList().AsReadOnly();

	/// <summary>
	/// Parallel to ItemName: forty entries in the same order, so ItemDetail[i] describes
	/// ItemName[i]. For example, index 31 pairs "ハサミ" with the text about sharp scissors and
	/// matches item number 32 in ItemDicToName. Inserting or removing an entry here without the
	/// same change in ItemName and both item dictionaries shifts every later pairing by one. The
	/// trailing comma after the last string is allowed by C# and adds no element.
	/// </summary>
	public static readonly System.Collections.ObjectModel.ReadOnlyCollection<string> ItemDetail = new string[] {
		"気が付くとすごい貯まってるよね。",
		"上司が隠し持っているクラブだ。誰もいなくなった職場でこっそり練習しているらしいぞ。",
		"パッと見だと武器みたいだよね。",
		"ハードな仕事もこれを飲んで乗り切るんだ！",
		"正式名称はイネ科エノコログサ属エノコログサっていうらしいよ。",
		"犬猫には毒だから絶対にあげないようにしよう。",
		"おいしそうだからって人間が食べちゃダメだからな！",
		"男の器というものは毛髪の量で決まるのではない。",
		"女の子がコレを持ってたらかなりビビるよね。",
		"月に住んでるお姫さまって言えば聞こえがいいけど、それって宇宙人じゃ……？",
		"緑茶と烏龍茶と紅茶が全部同じ茶葉だって知った時はみんな驚くよね。",
		"おいしそうな団子だ。上に何も掛かっていない団子を食べると気軽に極貧生活を味わえるぞ。",
		"利き酒をする時は合間に水を飲んで口内をリセットするけど、利き水の時はどうするんだろうね？",
		"缶を開けた時の「プシュッ！」って音もおいしさの中に含まれていると思うの！",
		"これを被って軍服を着ると危険人物認定されるから、間違っても選挙演説には行くなよ！",
		"これでメダカとかザリガニを捕ろうとすると、すぐに破れちゃうんだよねぇ……。",
		"手軽にドキドキを味わえるおもちゃだ。",
		"給食に出たみかんの皮から汁を飛ばしてきた加藤君は今も元気かな？",
		"手品師のように必死で曲げようとしたよね。",
		"掛けるとヒーローになれそうな気がしてくるぞ！",
		"「VR 会社バックれる」\nってどうかなぁ～？？",
		"メダカとかザリガニを捕りたきゃ最初からこれを使おうネ！",
		"水を抜くためのポンプだ。Made in Germany。",
		"残りはスタッフがおいしくいただきました。",
		"小骨が喉に刺さった時はごはんを飲みこむといいらしいよ。",
		"水族館で泳いでる魚。食卓に並ぶ魚。どちらも一緒。",
		"フリマアプリに出品してもあまりいい値段で売れなさそうだ。",
		"A面B面ってもう死語だよね。",
		"寒い身体に染み渡りますよね。",
		"夏に汗びっしょりの時にグビグビ飲むと生き返った気分になりますよね。",
		"紐って色々な結び方があって奥深い世界だよね。",
		"切れ味のいいハサミだ。取扱注意。",
		"都会っ子の憧れ。",
		"プラスチック製。ひっくり返して裏面をスティックで叩くと、タムタムみたいな音がするぞ。",
		"叩く対象物によってヘッドの素材をプラスチック・ナイロン・ゴムと使い分けるのが大事だぞ。",
		"クッションにしたり2つ折にして枕にしたり、結構使えるよね。",
		"コンビニでトイレ行く時とか、ついチラッと見ちゃうよね。",
		"熟成と腐りかけのギリギリを攻めたバナナ。",
		"スペースデブリになる前の姿。",
		"忘れないようにしよう。",
	}.ToList().AsReadOnly();
}
