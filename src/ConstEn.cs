/*
 * Gathers the game's fixed English-language data in one class that has only static members: string
 * keys for items that pop up, key prefixes and names for per-stage state, two dictionaries that
 * convert between 40 of those item keys and the numbers 1 to 40, a hint table keyed by stage
 * strings, and two read-only lists of item display names and descriptions. Nothing runs here
 * except static field initialization, so there is no call order to follow. The parts are tied
 * together by position: number n in the dictionaries, ItemName[n - 1] and ItemDetail[n - 1] all
 * describe the same item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

/// <summary>
/// No constructor or instance member is declared, so every member is reached through the type name.
/// Each const here is copied into the calling code as a literal when that code is compiled, so a
/// changed value reaches another assembly only after that assembly is rebuilt.
/// </summary>
public class ConstEn
{
    //ポップアップするItemのKey
    public const string POP_ITEM_KEY = "m05_key_pop";
    public const string POP_ITEM_UMBRELLA = "m13_umbrella_pop";
    public const string POP_ITEM_CLUB = "m14_club_pop";
    public const string POP_ITEM_REMOCON = "m20_remocon_pop";
    public const string POP_ITEM_REMOCON2 = "m96_remocon2_pop";
    public const string POP_ITEM_HERA = "m19_hera_pop";
    public const string POP_ITEM_DRINK = "m15_drink_pop";
    public const string POP_ITEM_PAPER1 = "m10_paper2_pop";
    public const string POP_ITEM_PAPER2 = "m10_paper3_pop";
    /// <summary>
    /// Three coin keys are declared: this one, POP_ITEM_COIN10 and POP_ITEM_COIN50. None of them
    /// has an item number in the dictionaries.
    /// </summary>
    public const string POP_ITEM_COIN = "m36_100yen_pop";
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
    public const string POP_ITEM_CLOTH = "m79_cloth_pop";
    /// <summary>
    /// POP_ITEM_DEVIL, POP_ITEM_HERO and POP_ITEM_BOSS18 begin with c instead of m, and none of the
    /// three is given an item number.
    /// </summary>
    public const string POP_ITEM_DEVIL = "c44_majin1_pop";

    /// <summary>
    /// POP_ITEM_STEP is declared before POP_ITEM_NET, yet STEP gets number 17 and NET gets 16. The
    /// numbers come from the dictionary entries, not from the order of these declarations.
    /// </summary>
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
    /// The two lens keys and the frame key have no numbers, while POP_ITEM_3D_GLASS below is number
    /// 21.
    /// </summary>
    public const string POP_ITEM_BLUE_LENS = "m104_lens2_pop";
    public const string POP_ITEM_RED_LENS = "m103_lens1_pop";
    public const string POP_ITEM_FRAME = "m102_frame_pop";

    public const string POP_ITEM_3D_GLASS = "m105_3dglasses_pop";

    public const string POP_ITEM_PUMP = "m116_pump_pop";
    /// <summary>
    /// POP_ITEM_KAME has no item number, although the fishing keys around it are numbered 24 to 27.
    /// </summary>
    public const string POP_ITEM_KAME = "m122_snapping_pop";
    public const string POP_ITEM_FISHBONE = "m124_bone_pop";
    public const string POP_ITEM_FISHFOOD = "m123_bait_pop";
    public const string POP_ITEM_ROD = "m88_rod1_pop";
    public const string POP_ITEM_FISH = "m125_fish_pop";

    /// <summary>
    /// Only RECORD1 is numbered (28). RECORD2 to RECORD4 are declared but have no entry in either
    /// dictionary or in the item lists.
    /// </summary>
    public const string POP_ITEM_RECORD1 = "m128_record1_pop";
    public const string POP_ITEM_RECORD2 = "m129_record2_pop";
    public const string POP_ITEM_RECORD3 = "m130_record3_pop";
    public const string POP_ITEM_RECORD4 = "m131_record4_pop";

    public const string POP_ITEM_COIN10 = "m144_10yen_pop";
    public const string POP_ITEM_COIN50 = "m143_50yen_pop";

    /// <summary>
    /// JUICE1 is number 29, so its name is ItemName[28], "Hot juice". JUICE2 is number 30, so its
    /// name is ItemName[29], "Cold juice".
    /// </summary>
    public const string POP_ITEM_JUICE1 = "m147_juice1_pop";
    public const string POP_ITEM_JUICE2 = "m148_juice2_pop";


    public const string POP_ITEM_SCISSOR = "m155_scissors_pop";
    /// <summary>
    /// ROPE is number 31, so its display name is ItemName[30], "Leash", not a word taken from the
    /// key.
    /// </summary>
    public const string POP_ITEM_ROPE = "m154_rope2_pop";

    public const string POP_ITEM_SNOWMAN = "m161_snowman1_pop";
    /// <summary>
    /// BUCKET1 is number 34, and BUCKET2 has no number.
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
    /// Only ROCKET1 is numbered (39, ItemName[38] "Rocket"). ROCKET2 to ROCKET5 have no entries.
    /// </summary>
    public const string POP_ITEM_ROCKET1 = "m191_rocket1_pop";
    public const string POP_ITEM_ROCKET2 = "m192_rocket2_pop";
    public const string POP_ITEM_ROCKET3 = "m193_rocket3_pop";
    public const string POP_ITEM_ROCKET4 = "m194_rocket4_pop";
    public const string POP_ITEM_ROCKET5 = "m195_rocket5_pop";

    public const string POP_ITEM_DRIVER = "m203_driver_pop";

    /// <summary>
    /// Number 40 is the highest item number, and its name sits at the last list index, ItemName[39]
    /// "Important item".
    /// </summary>
    public const string POP_ITEM_IMPORTANT = "m207_picture_pop";
    /// <summary>
    /// This value ends in upper-case POP. The default string comparer used by Dictionary and string
    /// equality is ordinal and case-sensitive, so only this exact spelling matches. This key has no
    /// item number.
    /// </summary>
    public const string POP_ITEM_SP_TAISYOKU = "m115_retirement_POP";



    /// <summary>
    /// Holds the text ITEM_OWN_, which ends in an underscore like the HINT_SHOWED_STAGE_ and
    /// CLEARED_SCENE_ prefixes below, whose comments show a suffix joined after them.
    /// </summary>
    public const string ITEM_ ="ITEM_OWN_";

    /// <summary>
    /// Unlike the prefixes around it, this value has no trailing underscore and is a complete
    /// string as written.
    /// </summary>
    public const string ITEM_COUNT = "ITEM_COUNT";

    /// <summary>
    /// Joining this prefix with a HintDic key such as "1_2" gives HINT_SHOWED_STAGE_1_2, so the
    /// suffixes in the example comment have the same stage_part form as the keys of HintDic.
    /// </summary>
    public const string HINT_SHOWED_STAGE_ = "HINT_SHOWED_STAGE_";  // "HINT_SHOWED_STAGE_1_1", "HINT_SHOWED_STAGE_1_2"
    /// <summary>
    /// Has no trailing underscore, so unlike HINT_SHOWED_STAGE_ it is a single key with no stage
    /// part appended.
    /// </summary>
    public const string HINT_SHOWED_SP = "HINT_SHOWED_SP";// "HINT_SHOWED_SP"

    public const string CLEARED_SCENE_ = "CLEARED_SCENE_"; // "CLEARED_SCENE_1",...

    /// <summary>
    /// Maps 40 pop keys to the numbers 1 to 40 with no gaps. ItemDicToName holds the same pairs
    /// reversed, so a lookup round-trips, for example POP_ITEM_NEKOJARASI to 5 and back to
    /// POP_ITEM_NEKOJARASI. The field is public static but not readonly, so both the reference and
    /// the contents can be changed at run time, and a change to one dictionary is not reflected in
    /// the other.
    /// </summary>
    public static Dictionary<string, int> ItemDicToNumber
        = new Dictionary<string, int>()
    {
        {POP_ITEM_UMBRELLA, 1},
        {POP_ITEM_CLUB, 2},
        {POP_ITEM_HERA, 3},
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
        {POP_ITEM_JUICE1, 29},
        {POP_ITEM_JUICE2, 30},
        {POP_ITEM_ROPE, 31},
        {POP_ITEM_SCISSOR, 32},
        {POP_ITEM_SNOWMAN, 33},
        {POP_ITEM_BUCKET1,34},
        {POP_ITEM_HAMMER,35},
        {POP_ITEM_ZABUTON,36},
        {POP_ITEM_BOOK,37},
        {POP_ITEM_BANANA,38},
        {POP_ITEM_ROCKET1,39},
        {POP_ITEM_IMPORTANT,40},

    };
        
    /// <summary>
    /// Reverse of ItemDicToNumber, keyed 1 to 40. The number 0, or any number above 40, is absent
    /// and throws KeyNotFoundException through the indexer. Adding an item takes one entry here,
    /// one in ItemDicToNumber, and one entry at the matching position in both ItemName and
    /// ItemDetail. A repeated key in either initializer makes the Add call it expands to throw
    /// ArgumentException when the class is first initialized, which appears as a
    /// TypeInitializationException.
    /// </summary>
    public static Dictionary<int, string> ItemDicToName
        = new Dictionary<int, string>()
    {
        {1,POP_ITEM_UMBRELLA },
        {2,POP_ITEM_CLUB },
        {3,POP_ITEM_HERA },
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
        {32, POP_ITEM_SCISSOR
        },
        {33, POP_ITEM_SNOWMAN
        },
        {34,POP_ITEM_BUCKET1 },
        {35,POP_ITEM_HAMMER },
        {36,POP_ITEM_ZABUTON },
        {37,POP_ITEM_BOOK },
        {38, POP_ITEM_BANANA},
        {39, POP_ITEM_ROCKET1},
        {40, POP_ITEM_IMPORTANT}

    };

    /// <summary>
    /// Keys take the form stage_part. Parts 1 and 2 exist for stages 1 to 32, and part 3 exists
    /// only for stages 1 to 25, listed after all the part 1 and part 2 entries; the order in the
    /// initializer does not affect lookups. A key such as "26_3" or "33_1" is absent, so the
    /// indexer throws KeyNotFoundException and TryGetValue returns false. Some values contain \n
    /// line breaks and circled-number step markers, so the text spans several lines when displayed.
    /// </summary>
    public static Dictionary<string, string> HintDic
    = new Dictionary<string, string>()
    {

            {"1_1", "Look for the hidden keys!"},
            {"1_2", "Use the key hidden in the drawer to unlock the door!"},
            {"2_1","Try cleaning up the papers."},
            {"2_2","Once you've cleaned up all the papers, a switch will appear. Try flipping it!"},
            {"3_1","It looks like the boss really likes golf…"},
            {"3_2","After you've put the golf club next to your boss and moved once, it's time to escape!"},
            {"4_1","In order to get the key, you'll have to get the boss to leave his seat."},
            {"4_2","Once you've given a spatula to the worker and turned on the fan, get the key!"},
            {"5_1","This fan looks like it will move."},
            {"5_2", "After you've used the remote control to make the fan move, you'll be able to escape through the gap left by the boss!"},
            {"6_1", "Try giving the papers to the goat."},
            {"6_2", "If you move after getting the goat to eat two sets of papers, the key will appear in its droppings."},
            {"7_1","You can do some target practice if you pay 100 yen. Try shooting different things!"},
            {"7_2", "You can even shoot at the low-level employee on the right!"},
            {"8_1", "Put some bait in the bowl."},
            {"8_2", "When you move after placing the bait, the boss will give way. The space the boss leaves is your chance to escape!"},
            {"9_1", "You might be able to use that hairpiece on something…"},


            {"9_2", "Try putting the hairpiece on the mannequin!"},
            {"10_1", "Try chopping the bamboo with a hatchet."},
            {"10_2", "Once the Princess Kaguya has been returned to the moon through the window, try going back to the bamboo!"},
            {"11_1", "Try repeatedly giving tea to the old lady."},
            {"11_2", "Put the Japanese candy you received on the tea table, then try moving once."},
            {"12_1", "If you could somehow give that flower some water…"},
            {"12_2", "Once you've gotten your boss to drink some beer, you'll be able to get the water!"},
            {"13_1", "This mohawk would probably look good on a delinquent."},
            {"13_2", "Try putting the mohawk on the delinquent!"},


            {"14_1", "Try polishing the lamp with a cloth!"},
            {"14_2", "When you polish the lamp in the middle, a genie will appear. Try putting it on the carpet!"},
            {"15_1", "In the corner of the room, there's a spider that has rolled over."},
            {"15_2", "Help the spider get back to its nest."},
            {"16_1", "Those two over there have been standing for a really long time, so they probably wouldn't mind a rest."},
            {"16_2", "Get those people a mandarin and a TV. When they move to take a break, that's your cue to escape!"},
            {"17_1", "You might want to do something to chase that monster away…"},
            {"17_2", "Give a pair of glasses to the person who is hiding to get them to fight the monster!"},
            {"18_1", "The boss is sleeping… Try tapping him!"},
            {"18_2", "If you get the boss to sit on the chair in the room on the right, something will happen…!"},


            {"19_1", "It looks like there's something in the pond…"},
            {"19_2", "Once you've caught the turtle in the net, put it in the fish tank!"},
            {"20_1", "Try giving a bunch of different things to the whale."},
            {"20_2", "Use the fishing rod to catch a fish from the tank, then try giving it to the whale."},
            {"21_1", "Try putting the vinyl record you got on a turntable."},
            {"21_2", "Try placing the records so that they match the colors of the D and the J."},
            {"22_1", "Isn't there something you can do to get those delinquents in front of the door to move…?"},
            {"22_2", "If you give the fishing rod to the delinquents, something will happen!"},
            {"23_1", "The rich person wants something cold to drink!"},
            {"23_2", "If you give a hot drink to the alpha female, she'll drop 100 yen!"},
            {"24_1", "Ring the bell to try to get the bosses to leave the room!"},
            {"24_2", "Use scissors to cut the dog's leash to get it, then escape through the window!"},
            {"25_1", "If you put the snowman in front of the fireplace, you'll be able to get a bucket, which you can use to scoop up some water!"},
            {"25_2", "After you put out the fire in the fireplace, Santa will put a present in the stocking on the bed!"},
            {"26_1", "The boss looks like he wants to smoke a cigarette."},
            {"26_2", "After you've given a cigarette to the boss, try using the cardboard as a hiding place!"},
            {"27_1", "To put five cushions down for the boss, first, steal those two from the delinquent!"},
            {"27_2", "Give the low-level employee a banana, and you'll be able to get a hidden cushion!"},
            {"28_1", "Change the colors of the lamps, and check to see if you're right by pressing the button."},
            {"28_2", "Match the colors of the ties with the colors of the lamps! From left to right, they're blue, yellow, and red!"},
            {"29_1", "Get the bee to move next to the boss to get the boss to leave!"},
            {"29_2", "Once the boss has left, catch the bee with the insect net to open a path to escape!"},
            {"30_1", "Gather up parts to finish building the rocket!"},
            {"30_2", "Place the finished rocket on the launch pad and swipe the space suit!"},
            {"31_1", "I have a feeling there's a key hidden somewhere."},
            {"31_2", "Something's going on under that flowerpot!"},
            {"32_1", "Do something to get the young employee to leave."},
            {"32_2", "Once you've opened up the panel with a screwdriver, you can turn off the circuit breaker!"},
            {"1_3", "①Place the cushion cloud under the tree.\n②Drop the peach from the lower right onto the cloud.\n③Give the plant food to the peach, and once the peach has grown big, try touching it."},
            {"2_3", "Dirty the jacket and the monpe work pants with ash from the hearth, then put them in the room."},
            {"3_3", "Break the rock with the hammer, open the sluice gate, and once the peach has floated down, close the sluice gate."},
            {"4_3", "Sharpen the burnt kitchen knife on the whetstone and give it to the old man."},
            {"5_3", "Once the millet dumplings are ready, give them to Momotaro!"},
            {"6_3", "①Dig in the ground with the tree branch to find a bone.\n②Give the bone to the dog.\n③Pick the three flowers, make them into a bouquet and give it to the monkey.\n④Place the dog and the monkey on the tree stump.\n⑤Give the leaf to the monkey."},
            {"7_3", "①Put the gatekeeper and the cook to sleep with the blue mushroom.\n②Put the oni lying on the ground to sleep with the red mushroom.\n③Light the wooden stick with the torch.\n④Light the fire under the pot and put the blue mushroom in.\n⑤Put the gourd in the pot to turn it into a blue gourd.\n⑥Put the club-wielding oni and the boss oni to sleep with the blue gourd."},
            {"8_3", "The right answer is to put the dog, monkey, pheasant, oni and treasure on the left, and everything else on the right."},
            {"9_3", "Break the ice with the hammer."},
            {"10_3", "Apply the medicine and wrap the bandage, and the treatment is done."},
            {"11_3", "①Once the book is made, put it near the crane.\n②Open the book and swipe the star jar.\n③Combine the tree branch with the star on the far right.\n④After giving the magic wand to the wizard, try tapping."},
            {"12_3", "①Once you've made the big arrow, put it in the sky above the house in the middle.\n②When the girl arrives, try opening the front door."},
            {"13_3", "Knock a hole in the back right wall with the hammer. Attach the screw to the loom and it will be fixed."},
            {"14_3", "Give the lord the spicy pot and then the sweets, in that order.\nOnce the lord is in a good mood, give him the roll of cloth."},
            {"15_3", "①Wet the shoji screen and poke a hole in it\n②Get the candle and light it at the brazier\n③Put the candle back, and the room will light up to reveal the silhouette of a crane"},
            {"16_3", "Attach the mechanical wings to the crane.\nGive the power of the blue stone to the mechanized crane."},
            {"17_3", "Pour the water from the water jar on the dirty dog, and Pochi will appear.\nAfter that, give Pochi a pat."},
            {"18_3", "①Dig a hole in the field with the hoe.\n②Put the large gold coin, the small gold coin and the jewel into the hole, in that order.\n③Finally, fill in the hole with the hoe."},
            {"19_3", "①Get an incense stick from the flamboyant wizard.\n②Offer the incense at the grave and tap the grave many times.\n③When Pochi's ghost appears, get the magic jar from him.\n④Summon the wizard with the magic jar.\n⑤Once you've brought the wizard next to the grave, try tapping."},
            {"20_3", "①Put the old man to sleep with the blue mushroom.\n②Try placing the jewel in the cooking stove.\n③Get a pillow from Pochi's ghost.\n④Lay out the futon, put the pillow on it, then try touching the pillow."},
            {"21_3", "Use the mortar to turn the strawberry and the mandarin into fruit extract.\nSprinkle the fruit extract on the tree, and the monkeys will appear and take all the leaves."},
            {"22_3", "Move old man Hanasaka under the tree and swipe the basket of ash.\nThe crane and the pheasant will come, and the flowers will bloom."},
            {"23_3", "①Cut the sky with the scissors to get paper.\n②Put the paper in front of the house.\n③Write a letter with the brush and the paper.\n④Once the letter is written, give it to the ninja to take to the lord.\n⑤Move the lord under the tree."},
            {"24_3", "①Set the colors of the four mean old men, from the left, to cream/brown/green/pink and press the button.\n②Once you have the rope, catch the old men.\n③Put the captured old men in the jail cell.\n④Get the key from the snake in the grass on the far right.\n⑤Once you lock the cell, Pochi's ghost will appear.\n⑥Swipe Pochi into the sky on the rightmost screen."},
            {"25_3", "Collect three picture books and have Grandma read them to you.\nWhen a white book appears, get it and have Grandma read that one to you too."},
    };

    /// <summary>
    /// Display names indexed from 0, so item number n from the dictionaries is at index n - 1. For
    /// example, number 1, POP_ITEM_UMBRELLA, gives "Plastic umbrella". Array.AsReadOnly wraps an
    /// array that has no other reference, so the list cannot be changed: writes through IList throw
    /// NotSupportedException, and an index outside 0 to 39 throws ArgumentOutOfRangeException. The
    /// running counts noted after every fifth name count entries, not indexes.
    /// </summary>
    public static readonly ReadOnlyCollection<string> ItemName = Array.AsReadOnly(new string[]{
        "Plastic umbrella", "Golf club", "Spatula", "Energy drink", "Green foxtail",//5まで

        "Onion", "Canned cat food", "Hairpiece", "Hatchet", "Princess", //10

        "Green tea", "Japanese candy", "Water", "Beer", "Mohawk", //15

        "Insect net", "Step ladder", "Mandarin", "Spoon", "Red glasses", //20

        "3D glasses", "Fishing net", "Pump", "Bait", "Fish bones", //25

        "Fish", "Fishing rod", "Record", "Hot juice", "Cold juice", //30

        "Leash", "Scissors", "Snowman", "Bucket", "Hammer", //35

        "Cushion", "Naughty book", "Banana", "Rocket", "Important item"//40

    });

    /// <summary>
    /// Holds 40 descriptions in the same order as ItemName, so ItemDetail[i] describes ItemName[i].
    /// For example, index 4 pairs "Green foxtail" with the Setaria viridis line. Both lists must
    /// stay the same length, and an inserted entry must go at the same index in each. Quoted
    /// phrases inside a description escape their double quotes with backslashes.
    /// </summary>
    public static readonly ReadOnlyCollection<string> ItemDetail = Array.AsReadOnly(new string[]{
        "A huge stash of these piled up before anyone even noticed.",

        "A club the boss keeps hidden away. Apparently he secretly practices at the office when no one's around.",

        "At a glance, it looks like a weapon, doesn't it?",

        "Drink this to get through those tough tasks!",

        "Its botanical name is Setaria viridis (Poaceae).",

        "It's poisonous to dogs and cats, so be sure not to give it to one of them.",

        "As tasty as it looks, humans should not eat this!",

        "A man's ability is not determined by the amount of hair he has.",

        "When a girl is holding one of these, it's pretty scary.",

        "When you say \"princess who lives on the moon,\" that sounds cool, but isn't that just an alien…?",

        "People are always surprised to learn that green tea, oolong tea, and black tea are all made from the same species of tea leaf.",

        "A tasty-looking Japanese confection called a \"dango.\" Eat one of these without any seasoning to experience what it's like to be a freegan in Japan.",

        "When people do wine tastings, they drink water in between to reset the palate, but what do they do at water tastings?",

        "That \"pssh\" sound you get when you open the can is definitely part of what makes it taste so good!",

        "Having one of these on your head will get you recognized as a dangerous person. Just don't go to a campaign speech looking like that!",

        "If you try to catch something like a Japanese rice fish or a crayfish with this, it won't take long for it to get ripped…",

        "This toy is an easy way to get your heart pumping.",

        "I used to know a guy who could get juice out of the skin of the mandarins at school lunches. I wonder what he's up to these days?",

        "I saw you trying your hardest to bend it like a magician.",

        "Put these on and you'll look like a superhero. Really!",

        "Would you be interested in \"Ditching Work VR\"?",

        "If you want to catch a Japanese rice fish or a crayfish, use this one first!",

        "A pump for extracting water. Made in Germany.",

        "The staff ate the rest, and they liked it.",

        "Apparently, if you get one of the small bones stuck in your throat, swallowing rice can help.",

        "The fish swimming at the aquarium; the fish sitting on your table. Is there really any difference?",

        "It looks like it wouldn't fetch a good price if you posted it on an online marketplace app.",

        "The terms \"A-side\" and \"B-side\" don't mean anything to anyone anymore, do they?",

        "When you're cold, this brings a sensation you'll feel all over.",

        "When you're drenched with sweat in the summer, drink this to bring yourself back to life.",

        "You can tie all kinds of knots with straps. It's a fascinating subject.",

        "A nice, sharp pair of scissors. Handle with care.",

        "City slickers find these exotic.",

        "Made from plastic. If you flip it over and hit it with a stick, it kind of sounds like a tom-tom.",

        "It's important to know whether the object you're hitting calls for the plastic, the nylon, or the rubber head.",

        "These are pretty handy. You can lay them flat to use them as cushions, or fold them to use them as pillows.",

        "Your eyes will unconsciously turn toward these when you're going to the washroom at a convenience store, and so on.",

        "A banana that straddles the border between ripe and rotten.",

        "This is what they look like before they become space debris.",

        "Try not to lose it."
        });

}
