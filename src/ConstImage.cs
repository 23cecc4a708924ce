/*
 * Declares string constants in a class with no other members, each value starting with a letter
 * and a number, then an underscore and a name part, such as m08_kumo. Identifiers copy that
 * leading token, with a hyphen turned into an underscore because C# identifiers cannot contain
 * hyphens, so m29-1_suimon1 is reached as m29_1. The m constants come first and the c constants
 * follow. As const fields, their values are copied into each calling assembly when that assembly
 * is compiled.
 */
using UnityEngine;

    /// <summary>
    /// Not static and with no declared constructor, so it can be instantiated, but every member is
    /// const and is reached through the type name, for example ConstImage.m01.
    /// </summary>
    public class ConstImage {
        /// <summary>
        /// Values are matched as exact strings, so spelling, case, hyphens and spaces must be kept
        /// as written when a value is compared with another name or used to find one.
        /// </summary>
        public const string m01 = "m01_momo1";
        public const string m02 = "m02_momo2";
        public const string m03 = "m03_momo3";
        public const string m04 = "m04_momo4";
        public const string m05 = "m05_bigmomo";
        public const string m06 = "m06_sarusiri";
        public const string m07 = "m07_eiyou";
        public const string m08 = "m08_kumo";
        public const string m09 = "m09_kounotori1";
        public const string m10 = "m10_kounotori2";
        public const string m11 = "m11_baby";
        public const string m12 = "m12_saruokori";
        public const string m13 = "m13_kusa1";
        public const string m14 = "m14_kusa2";


        public const string m15 = "m15_osiire1";
        public const string m16 = "m16_osiire2";
        public const string m17 = "m17_tudura1";
        public const string m18 = "m18_tudura2";
        public const string m19 = "m19_uwagi1";
        public const string m20 = "m20_uwagi2";
        public const string m21 = "m21_monpe1";
        public const string m22 = "m22_monpe2";
        public const string m23 = "m23_oke1";
        public const string m24 = "m24_oke2";
        public const string m25 = "m25_mizugame";
        public const string m26 = "m26_irorifire1";
        public const string m27 = "m27_irorifire2";
        public const string m28 = "m28_iroriset";
        /// <summary>
        /// Sub-numbered values such as m29-1 and m29-2 get the identifiers m29_1 and m29_2, and no
        /// plain m29 constant is declared.
        /// </summary>
        public const string m29_1 = "m29-1_suimon1";
        public const string m29_2 = "m29-2_suimon2";




        public const string m30 = "m30_iwa1";
        public const string m31 = "m31_kanaduti";
        public const string m32 = "m32_momonagare1";
        public const string m33 = "m33_momonagare2";
        public const string m34_1 = "m34-1_bigmomo2";
        public const string m34_2 = "m34-2_bigmomo3";
        public const string m35 = "m35_houtyou1";
        public const string m36 = "m36_houtyou2";
        public const string m37 = "m37_houtyou3";
        public const string m38 = "m38_togiishi";
        public const string m39 = "m39_hata";
        public const string m40 = "m40_kama1";
        public const string m41_1 = "m41-1_kama2";
        public const string m41_2 = "m41-2_kama3";
        public const string m41_3 = "m41-3_kama4";
        /// <summary>
        /// m42-1_sumi1-1 has a hyphenated sub-number in both its prefix and its name part; only the
        /// prefix shapes the identifier m42_1.
        /// </summary>
        public const string m42_1 = "m42-1_sumi1-1";
        public const string m42_2 = "m42-2_sumi1-2";
        public const string m43 = "m43_sumi2";
        public const string m44 = "m44_sumi3";
        public const string m45 = "m45_sumi4";
        public const string m46 = "m46_sumi5";
        public const string m47 = "m47_sumi6";
        public const string m48 = "m48_kibi";
        public const string m49 = "m49_kibitaketa";
        public const string m50 = "m50_sato";
        public const string m51 = "m51_sio";

        /// <summary>
        /// The m52_1 value does not carry the -1 sub-number in its prefix, and the m52_2 value
        /// joins 2 directly to the name part. Building these strings from their identifiers would
        /// not reproduce them, so use the constants.
        /// </summary>
        public const string m52_1 = "m52_suribati1";
        public const string m52_2 = "m52_2suribati1_2";

        public const string m53 = "m53_suribati2";
        public const string m54 = "m54_suribati3";
        public const string m55_1 = "m55-1_suribou1";
        public const string m55_2 = "m55-2_suribou2";

        public const string m56 = "m56_kibidango";
        public const string m57 = "m57_matti";
        public const string m58 = "m58_hisyaku1";
        public const string m59 = "m59_hisyaku2";
        /// <summary>
        /// These two values have no underscore after the prefix, as in m60-1recipe.
        /// </summary>
        public const string m60_1 = "m60-1recipe";
        public const string m60_2 = "m60-2recipe2";
        public const string m61 = "m61_eda1";
        public const string m62 = "m62_ana";
        public const string m63 = "m63_bigkirikabu";
        public const string m64_1 = "m64-1_hana1";
        public const string m64_2 = "m64-2_hana2";
        public const string m64_3 = "m64-3_hana3";
        public const string m65 = "m65_hanataba";
        public const string m66 = "m66_happa";
        public const string m67 = "m67_hone";
        public const string m68 = "m68_inu1";
        public const string m69 = "m69_inu2";
        public const string m70 = "m70_inu3";
        public const string m71 = "m71_saru1";
        public const string m72 = "m72_saru2";
        public const string m73 = "m73_hebi";
        public const string m74 = "m74_kinoko1";
        public const string m75 = "m75_kinoko2";
        public const string m76 = "m76_kinobou1";
        public const string m77 = "m77_kinobou2";
        public const string m78_1 = "m78-1_dekainabe1";
        public const string m78_2 = "m78-2_dekainabe2";
        public const string m79 = "m79_dekainabe3";
        public const string m80 = "m80_taimatsu";
        public const string m81 = "m81_hyoutan1";
        public const string m82 = "m82_hyoutan2";
        public const string m83_1 = "m83-1_inu4";
        public const string m83_2 = "m83-2_inu5";
        public const string m84_1 = "m84-1_saru3";
        public const string m84_2 = "m84-2_saru4";
        public const string m85_1 = "m85-1_kiji1";
        public const string m85_2 = "m85-2_kiji2";
        public const string m86_1 = "m86-1_namakeoni1";
        public const string m86_2 = "m86-2_namakeoni2";
        public const string m87_1 = "m87-1_zaihou1";
        public const string m87_2 = "m87-2_zaihou2";
        public const string m88_1 = "m88-1_keito1";
        public const string m88_2 = "m88-2_keito2";
        public const string m89_1 = "m89-1_pagu1";
        public const string m89_2 = "m89-2_pagu2";
        public const string m90_1 = "m90-1_niwatori1";
        public const string m90_2 = "m90-2_niwatori2";
        public const string m91_1 = "m91-1_gorira1";
        public const string m91_2 = "m91-2_gorira2";
        public const string m92_1 = "m92-1_momotarouhige1";
        public const string m92_2 = "m92-2_momotarouhige2";
        public const string m93 = "m93_kemuri";
        public const string m94 = "m94_tanuki";
        public const string m95 = "m95_yukimori";
        public const string m96 = "m96_yuki";
        public const string m97 = "m97_iwa2";
        public const string m98 = "m98_sukoopu";
        public const string m99 = "m99_kuma";
        public const string m100_1 = "m100-1_yukidaruma1";
        public const string m100_2 = "m100-2_yukidaruma2";
        public const string m101 = "m101_yakusou1";
        public const string m102 = "m102_yakusou2";
        /// <summary>
        /// The value begins with m102 although the identifier is m103, so it shares its prefix with
        /// the m102 value and differs only after it. Go by the string, not the identifier.
        /// </summary>
        public const string m103 = "m102_yakusou3";
        public const string m104 = "m104_kusuri";

        public const string m105_1 = "m105-1_houtai1";
        public const string m105_2 = "m105-2_houtai2";
        public const string m106 = "m106_suribati4";
        /// <summary>
        /// The value begins with m106, the same prefix as the m106 value, and the two differ only
        /// in the name part, suribou3 against suribati4.
        /// </summary>
        public const string m107 = "m106_suribou3";
        public const string m108 = "m108_mahounotubo1";
        public const string m109 = "m109_mahounotubo2";
        public const string m110 = "m110_hosi";
        public const string m111 = "m111_hon1";
        public const string m112 = "m112_hon2";


        public const string m113_1 = "m113-1_hon3";
        public const string m113_2 = "m113-2_hon4";
        public const string m114 = "m114_mahoustik";
        public const string m115 = "m115_eda2";
        public const string m116 = "m116_kirakira";
        public const string m117 = "m117_yajirusi1";
        public const string m118 = "m118_yajirusi2";
        public const string m119 = "m119_yajirusi3";
        public const string m120 = "m120_yajirusi4";
        /// <summary>
        /// A space follows the underscore in this value, and in the m122 value a space comes before
        /// the underscore. String equality treats a space as a character, so a name without the
        /// space will not match.
        /// </summary>
        public const string m121 = "m121_ hikido1";
        public const string m122 = "m122 _hikido2";
        public const string m123 = "m123_hikido3";
        public const string m124 = "m124_hataoriki1";
        /// <summary>
        /// m124 and m124_2 end in the same name part, hataoriki1, and differ only by the -2
        /// sub-number in the prefix.
        /// </summary>
        public const string m124_2 = "m124-2_hataoriki1";
        public const string m125 = "m125_hataoriki2";

        public const string m126 = "m126_neji";
        public const string m127 = "m127_syouji1";
        /// <summary>
        /// The m128, m129, m141 and m142 values also contain a space inside the name part.
        /// </summary>
        public const string m128 = "m128_kabe ana";
        public const string m129 = "m129_karai tubo";
        public const string m130 = "m130_okashi";
        public const string m131 = "m131_tanmono";
        public const string m132 = "m132_syouji2";
        public const string m133 = "m133_syouji3";
        public const string m134 = "m134_syouji4";
        public const string m135 = "m135_rousoku1";
        public const string m136 = "m136_rousoku2";
        public const string m137 = "m137_hibati1";
        public const string m138 = "m138_hibati2";
        /// <summary>
        /// m139_1 and m139_2 carry their sub-number only at the end of the name part, as
        /// tanmonoset1 and tanmonoset2, not in the prefix as m139-1.
        /// </summary>
        public const string m139_1 = "m139_tanmonoset1";
        public const string m139_2 = "m139_tanmonoset2";

        /// <summary>
        /// No m140 or m144 constant is declared, and the identifiers skip further numbers below,
        /// such as m156 to m166. The numbers therefore cannot be treated as a continuous range or
        /// used as a loop bound.
        /// </summary>
        public const string m141 = "m141_meka tubasa";
        public const string m142 = "m142_hikaru ishi";
        public const string m143 = "m143_kitubasa";

        public const string m145 = "m145_daikon";
        public const string m146 = "m146_daikonhappa";
        public const string m147 = "m147_kame1";
        public const string m148 = "m148_kame2";
        public const string m149 = "m149_kuwa";

        //resour追加分
        public const string m150 = "m150_ooban";
        public const string m151 = "m151_koban";
        public const string m152 = "m152_hougyoku";

        public const string m153_1 = "m153-1_hatakeana1";
        public const string m153_2 = "m153-2_hatakeana2";
        public const string m154 = "m154_kinome";
        public const string m155 = "m155_senkou";

        /// <summary>
        /// Values may also contain hyphens after the first underscore, as in m167_suribati1-3;
        /// these do not affect the identifier.
        /// </summary>
        public const string m167 = "m167_suribati1-3";
        public const string m168 = "m168_suribati1-4";
        public const string m181 = "m181_rou2";
        public const string m187 = "m187_hondana2";
        public const string m189 = "m189_tv2";
        public const string m190 = "m190_oshiire_gendai1";
        public const string m191 = "m191_oshiire_gendai2";

        public const string m204 = "m204_toy_box2";
        public const string m205 = "m205_toy_box3";
        public const string m209 = "m209_doa2";


        /// <summary>
        /// The c constants follow the same scheme as the m constants, with the c prefix and their
        /// own numbering starting again at c01.
        /// </summary>
        public const string c01 = "c01_momoba1";
        public const string c02 = "c02_momoba2";
        public const string c03 = "c03_momoba3";
        public const string c04 = "c04_momoba4";
        public const string c05 = "c05_momoba5";
        public const string c06 = "c06_momoba6";
        public const string c07 = "c07_momoba7";
        /// <summary>
        /// The c07_2 value has a -2 sub-number in its prefix, while the c07 value has none.
        /// </summary>
        public const string c07_2 = "c07-2_momooba8";


        public const string c08 = "c08_momooji1";
        public const string c09 = "c09_momooji2";
        public const string c10_1 = "c10-1_momooji3";
        public const string c10_2 = "c10-2_momooji4";


        public const string c11 = "c11_momotaro1";
        public const string c12 = "c12_momotaro2";
        public const string c13 = "c13_momotaro3";


        public const string c14 = "c14_oniboss1";
        public const string c15 = "c15_oniboss2";
        public const string c16 = "c16_oniboss3";
        public const string c17 = "c17_onimonban1";
        public const string c18 = "c18_onimonban2";
        public const string c19 = "c19_onimonban3";
        public const string c20 = "c20_onikonbou1";
        public const string c21 = "c21_onikonbou2";
        public const string c22 = "c22_onikonbou3";
        public const string c23 = "c23_onicock1";
        public const string c24 = "c24_onicock2";
        public const string c25 = "c25_onicock3";
        public const string c26 = "c26_oninamake1";
        public const string c27 = "c27_oninamake2";
        public const string c28 = "c28_oninamake3";
        public const string c29 = "c29_turu1";
        public const string c30 = "c30_turu2";
        public const string c31 = "c31_turu3";
        public const string c32 = "c32_turu4";
        public const string c33 = "c33_turu5";
        public const string c34 = "c34_turu6";
        public const string c35 = "c35_turu7";
        public const string c36 = "c36_turu8";

        public const string c37 = "c37_turuji1";
        public const string c38_1 = "c38-1_turuji2-1";
        public const string c38_2 = "c38-2_turuji2-2";
        public const string c39 = "c39_turuji3";
        public const string c40 = "c40_turuji4";
        public const string c41 = "c41_turuji5";
        /// <summary>
        /// c41 and c42 end in the same name part, turuji5, and are told apart only by their
        /// prefixes.
        /// </summary>
        public const string c42 = "c42_turuji5";

        public const string c43 = "c43_turuba1";
        public const string c44 = "c44_turuba2";
        public const string c45 = "c45_turuba3";
        public const string c46 = "c46_musume1";
        public const string c47 = "c47_musume2";
        public const string c48 = "c48_musume3";
        public const string c49 = "c49_witch1";
        public const string c50 = "c50_witch2";
        public const string c51 = "c51_witchkama";
        public const string c52 = "c52_farmer";
        public const string c53 = "c53_tono1";
        public const string c54 = "c54_tono2";
        public const string c55 = "c55_tono3";
        public const string c56 = "c56_tono4";
        /// <summary>
        /// No c57 is declared, and the c59 series starts at c59_2, with no c59_1 or plain c59.
        /// </summary>
        public const string c58 = "c58_tono6";
        public const string c59_2 = "c59-2_ijiwaruji1-2";
        public const string c59_3 = "c59-3_ijiwaruji1-3";
        public const string c59_4 = "c59-4_ijiwaruji1-4";
        public const string c59_5 = "c59-5_ijiwaruji1-5";
        public const string c60 = "c60_ijiwaruji2";
        public const string c61 = "c61_poti1";
        public const string c62 = "c62_poti2";
        public const string c63 = "c63_poti3";

        /// <summary>
        /// The c numbers jump here from c65 to c70 and then to c73, so code that steps through
        /// these by number must allow for the gaps.
        /// </summary>
        public const string c65 = "c65_hanasakaji2";
        public const string c70 = "c70_children1";
        public const string c73 = "c73_grandmother2";
        public const string c74 = "c74_grandmother3";
        /// <summary>
        /// The c74_2 value uses an underscore, not a hyphen, between 74 and 2, unlike other
        /// sub-numbered values such as c59-2_ijiwaruji1-2.
        /// </summary>
        public const string c74_2 = "c74_2_grandmother4";
    }
