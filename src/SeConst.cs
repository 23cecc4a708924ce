/*
 * Holds the string names of music tracks and sound effects as constants, plus three number-to-name
 * tables that pick an effect from a number. Callers pass these strings, not the field names, to
 * whatever plays the sound, so each value must match a clip's name exactly. The tables read
 * constants declared elsewhere in the class. Every member is const or static, so everything is
 * reached through the type name without an instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class SEConst {
	/// <summary>
	/// Some values differ from their field names, as BGM_collection holding "BGM_scene" shows. When
	/// tracing which clip is played, search by the string value.
	/// </summary>
	public const string BGM_Main_title = "BGM_main_titie";
	public const string BGM_stage_select = "BGM_stage_select";
	public const string BGM_momotarou = "BGM_momotarou";
	public const string BGM_hanasaka = "BGM_hanasaka";
	public const string BGM_tsuru = "BGM_tsuru";
	public const string BGM_sp_stage = "BGM_sp_stage";
	public const string BGM_op = "BGM_op";
	public const string BGM_collection = "BGM_scene";

	// ------------------
	// おはらい風景
	// ------------------
	public const string s_cl_mark = "s_cl_mark";
	public const string s_cl_mark2 = "s_cl_mark2";
	public const string s_cl_appearance = "s_cl_appearance";
	public const string s_fall = "s_fall";
	public const string s_fall_ok = "s_fall_ok";
    public const string s_fire = "s_fire";
    public const string s_get = "s_get";
	public const string s_growth = "s_growth";
	public const string s_open = "s_open";
	public const string s_osiire_b = "s_osiire_b";
	public const string s_pon = "s_pon";
	public const string s_put = "s_put";
	public const string s_saru = "s_saru";
	public const string s_walk = "s_walk";
	/// <summary>
	/// The value uses a hyphen where the field name uses an underscore, and the same holds for
	/// s_baby_jumping below. The asset name therefore can't be rebuilt from the identifier.
	/// </summary>
	public const string s_water_drop = "s_water-drop";
	public const string s_hammer = "s_hammer";
	public const string s_suimon = "s_suimon";
	public const string s_river = "s_river";
	public const string s_rock = "s_rock";
	public const string s_dash = "s_dash";
	public const string s_momo_get = "s_momo_get";
	public const string s_baby_jumping = "s_baby-jumping";
	public const string s_dog = "s_dog";
	public const string s_snake = "s_snake";
	public const string s_horu_b = "s_horu_b";
	public const string s_kama_open = "s_kama_open";
	public const string s_suribou = "s_suribou";
	public const string s_kibidango = "s_kibidango";
	public const string s_oni = "s_oni";
	public const string s_namake = "s_namake";
	public const string s_namake_pp = "s_namake_pp";
	public const string s_nabe = "s_nabe";
	public const string s_kinoko = "s_kinoko";
	public const string s_monster_sleep = "s_monster_sleep";
	public const string s_fly_b = "s_fly_b";
	public const string s_hazure = "s_hazure";
	public const string s_panpaka = "s_panpaka";
	public const string s_seikai = "s_seikai";
	public const string s_pug = "s_pug";
	public const string s_koke = "s_koke";
	public const string s_gorilla = "s_gorilla";
	public const string s_kiji = "s_kiji";
	public const string s_snow = "s_snow";
	public const string s_kuma_sleep = "s_kuma_sleep";
	public const string s_ice = "s_ice";
	public const string s_dash_snow = "s_dash_snow";
	public const string s_kaifuku = "s_kaifuku";
	public const string s_turu = "s_turu";
	public const string s_book_open = "s_book_open";
	public const string s_witch = "s_witch";
	public const string s_magic_stick = "s_magic_stick";
	public const string s_musume= "s_musume";
	public const string s_ana = "s_ana";
	public const string s_hataori = "s_hataori";
	public const string s_kansei = "s_kansei";
	public const string s_tono = "s_tono";
	public const string s_splash = "s_splash";
	public const string s_syouji = "s_syouji";
	public const string s_shock = "s_shock";
	public const string s_meka = "s_meka";
	public const string s_farmer = "s_farmer";
	public const string s_soutyaku = "s_soutyaku";
	public const string s_isi = "s_isi";
	public const string s_tanmono = "s_tanmono";
	public const string s_banzai = "s_banzai";
	public const string s_poti = "s_poti";
	public const string s_kame = "s_kame";
	public const string s_ooban = "s_ooban";
	public const string s_neru = "s_neru";
	public const string s_sarugundan = "s_sarugundan";
	public const string s_kine_up = "s_kine_up";
	public const string s_kieru = "s_kieru";
	public const string s_ninjya = "s_ninjya";
	public const string s_hasami = "s_hasami";
	public const string s_fude = "s_fude";
	public const string s_tegami = "s_tegami";
	public const string s_doron = "s_doron";
	public const string s_tono_put = "s_tono_put";
	public const string s_otonosama = "s_otonosama";
	public const string s_nawa = "s_nawa";
	public const string s_kagi = "s_kagi";
	public const string s_tv = "s_tv";
	public const string s_telephone = "s_telephone";
	public const string s_kowai = "s_kowai";
	public const string s_zurasu = "s_zurasu";
	public const string s_kiru = "s_kiru";
	public const string s_door = "s_door";
	public const string s_deru = "s_deru";
	public const string s_shine = "s_shine";
	public const string s_nami = "s_nami";
	public const string s_last = "s_last";
	public const string s_button = "s_button";
	public const string s_cancel = "s_cancel";
	public const string s_dodon = "s_dodon";
	public const string s_menu = "s_menu";
	public const string s_suzu = "s_suzu";

	/// <summary>
	/// Maps the numbers 1 to 25 to the s_cl_ effects, and several numbers share one effect: 15
	/// gives s_cl_e, and both 24 and 25 give s_cl_hikari. Indexing with a number outside 1 to 25
	/// throws KeyNotFoundException, so use TryGetValue for any other number. The s_cl_ constants it
	/// uses are declared further down. That works only because const values are fixed at compile
	/// time; a plain static field in their place would still be null when this initializer runs.
	/// </summary>
	public static Dictionary<int, string> CL_SE_NameDic = new Dictionary<int, string>() {
		{ 1, s_cl_a },
		{ 2, s_cl_a },
		{ 3, s_cl_a },
		{ 4, s_cl_a },
		{ 5, s_cl_b },
		{ 6, s_cl_c },
		{ 7, s_cl_a },
		{ 8, s_cl_d },
		{ 9, s_cl_b },
		{ 10, s_cl_a },
		{ 11, s_cl_a },
		{ 12, s_cl_a },
		{ 13, s_cl_a },
		{ 14, s_cl_a },
		{ 15, s_cl_e },
		{ 16, s_cl_d },
		{ 17, s_cl_a },
		{ 18, s_cl_a },
		{ 19, s_cl_f },
		{ 20, s_cl_a },
		{ 21, s_cl_a },
		{ 22, s_cl_a },
		{ 23, s_cl_a },
		{ 24, s_cl_hikari },
		{ 25, s_cl_hikari },
	};

	public const string s_a01 = "s_a01";
	public const string s_a02 = "s_a02";
	public const string s_a03 = "s_a03";
	public const string s_a04 = "s_a04";
	public const string s_a05 = "s_a05";
	public const string s_a06 = "s_a06";
	public const string s_a07 = "s_a07";

    // ------------------
    // 和のこころ
    // ------------------
    public const string s_cl_a = "s_cl_a";
    public const string s_cl_b = "s_cl_b";
    public const string s_cl_c = "s_cl_c";
    public const string s_cl_d = "s_cl_d";
    public const string s_cl_e = "s_cl_e";
    public const string s_cl_f = "s_cl_f";
    public const string s_cl_g = "s_cl_g";
    public const string s_cl_hikari = "s_cl_hikari";
    /// <summary>
    /// Maps the numbers 1 to 48 to the s_go_ effects, again with repeats: 13 gives s_go_j, while
    /// 21, 22, 32, 33 and 41 to 44 all give s_go_n. As with CL_SE_NameDic, its values are const strings
    /// declared just below, and a missing key throws on indexing. The table is public, static and
    /// mutable, so an entry added or changed anywhere is seen by every caller for the rest of the
    /// run.
    /// </summary>
    public static Dictionary<int, string> GO_SE_NameDic = new Dictionary<int, string>() {
		{ 1, s_go_c },
		{ 2, s_go_b },
		{ 3, s_go_a },
		{ 4, s_go_d },
		{ 5, s_go_e },
		{ 6, s_go_f },
		{ 7, s_go_c },
		{ 8, s_go_c },
		{ 9, s_go_g },
		{ 10, s_go_h },
		{ 11, s_go_a },
		{ 12, s_go_a },
		{ 13, s_go_j },
		{ 14, s_go_k },
		{ 15, s_go_c },
		{ 16, s_go_m },
        { 17, s_go_i },
		{ 18, s_go_a },
		{ 19, s_go_c },
		{ 20, s_go_a },
		{ 21, s_go_n },
        { 22, s_go_n },
        { 23, s_go_p },
		{ 24, s_go_a },
		{ 25, s_go_c },
        { 26, s_go_c },
        { 27, s_go_a },
        { 28, s_go_a },
		{ 29, s_go_c },
		{ 30, s_go_c },
		{ 31, s_go_c },
		{ 32, s_go_n },
		{ 33, s_go_n },
		{ 34, s_go_a },
		{ 35, s_go_q },
		{ 36, s_go_r },
		{ 37, s_go_s },
		{ 38, s_go_a },
		{ 39, s_go_a },
        { 40, s_go_i },
        { 41, s_go_n },
        { 42, s_go_n },
        { 43, s_go_n },
        { 44, s_go_n },
        { 45, s_go_c },
        { 46, s_go_a },
        { 47, s_go_c },
        { 48, s_go_a },
    };
    /// <summary>
    /// These names sit after the table that uses them. Because they are const, declaration order
    /// has no effect on the values the table holds.
    /// </summary>
    public const string s_go_a = "s_go_a";
    public const string s_go_b = "s_go_b";
    public const string s_go_c = "s_go_c";
    public const string s_go_d = "s_go_d";
    public const string s_go_e = "s_go_e";
    public const string s_go_f = "s_go_f";
    public const string s_go_g = "s_go_g";
    public const string s_go_h = "s_go_h";
    public const string s_go_i = "s_go_i";
    public const string s_go_j = "s_go_j";
    public const string s_go_k = "s_go_k";
    public const string s_go_m = "s_go_m";
    public const string s_go_n = "s_go_n";
    public const string s_go_o = "s_go_o";
    public const string s_go_p = "s_go_p";
    public const string s_go_q = "s_go_q";
    public const string s_go_r = "s_go_r";
    public const string s_go_s = "s_go_s";




    // ------------------
    // ステージ移動
    // ------------------
    public const string BGM_stage_change = "BGM_stage_change";

    /// <summary>
    /// Unlike the other tables, this one is keyed from 0 to 9, so a caller counting from 1 would be
    /// off by one. For example, 0 gives s_dog, while 4, 5 and 9 all give s_put.
    /// </summary>
    public static Dictionary<int, string> ST8ST_SEDic = new Dictionary<int, string>() {
		{ 0, s_dog },
		{ 1, s_saru },
		{ 2, s_kiji },
		{ 3, s_namake },
		{ 4, s_put },
		{ 5, s_put },
		{ 6, s_pug },
		{ 7, s_koke },
		{ 8, s_gorilla },
		{ 9, s_put },
    };
}
