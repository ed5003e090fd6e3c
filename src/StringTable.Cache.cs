internal sealed partial class StringTable
{
	/// <summary>
	/// One slot per entry number; an accessor decodes its entry only while the slot is null.
	/// </summary>
	private static readonly string[] CachedStrings = new string[4534];

	/// <summary>
	/// The encoded text is not part of these sources, so nothing is decoded here: the entry number
	/// stands in for its text, as the placeholder "[n]", which is stored in the entry's slot.
	/// </summary>
	private static string DecodeSegment(int index, int offset, int length, int key)
	{
		CachedStrings[index] = "[" + index + "]";
		return CachedStrings[index];
	}

	public static string GetUserInfoVersion()
	{
		return "[GetUserInfoVersion]";
	}

	public static string ThresholdVersion()
	{
		return "[ThresholdVersion]";
	}

	public static string GetString0()
	{
		return CachedStrings[0] ?? DecodeSegment(0, 0, 0, 3);
	}

	public static string GetString1()
	{
		return CachedStrings[1] ?? DecodeSegment(1, 0, 0, 4);
	}

	public static string GetString2()
	{
		return CachedStrings[2] ?? DecodeSegment(2, 0, 0, 5);
	}

	public static string GetString3()
	{
		return CachedStrings[3] ?? DecodeSegment(3, 0, 0, 6);
	}

	public static string GetString4()
	{
		return CachedStrings[4] ?? DecodeSegment(4, 0, 0, 7);
	}

	public static string GetString5()
	{
		return CachedStrings[5] ?? DecodeSegment(5, 0, 0, 8);
	}

	public static string GetString6()
	{
		return CachedStrings[6] ?? DecodeSegment(6, 0, 0, 9);
	}

	public static string GetString7()
	{
		return CachedStrings[7] ?? DecodeSegment(7, 0, 0, 10);
	}

	public static string GetString8()
	{
		return CachedStrings[8] ?? DecodeSegment(8, 0, 0, 11);
	}

	public static string GetString9()
	{
		return CachedStrings[9] ?? DecodeSegment(9, 0, 0, 12);
	}

	public static string GetString10()
	{
		return CachedStrings[10] ?? DecodeSegment(10, 0, 0, 13);
	}

	public static string GetString11()
	{
		return CachedStrings[11] ?? DecodeSegment(11, 0, 0, 14);
	}

	public static string GetString12()
	{
		return CachedStrings[12] ?? DecodeSegment(12, 0, 0, 15);
	}

	public static string GetString13()
	{
		return CachedStrings[13] ?? DecodeSegment(13, 0, 0, 16);
	}

	public static string GetString22()
	{
		return CachedStrings[22] ?? DecodeSegment(22, 0, 0, 25);
	}

	public static string GetString73()
	{
		return CachedStrings[73] ?? DecodeSegment(73, 0, 0, 76);
	}

	public static string GetString80()
	{
		return CachedStrings[80] ?? DecodeSegment(80, 0, 0, 83);
	}

	public static string GetString81()
	{
		return CachedStrings[81] ?? DecodeSegment(81, 0, 0, 84);
	}

	public static string GetString82()
	{
		return CachedStrings[82] ?? DecodeSegment(82, 0, 0, 85);
	}

	public static string GetString86()
	{
		return CachedStrings[86] ?? DecodeSegment(86, 0, 0, 89);
	}

	public static string GetString119()
	{
		return CachedStrings[119] ?? DecodeSegment(119, 0, 0, 122);
	}

	public static string GetString120()
	{
		return CachedStrings[120] ?? DecodeSegment(120, 0, 0, 123);
	}

	public static string GetString121()
	{
		return CachedStrings[121] ?? DecodeSegment(121, 0, 0, 124);
	}

	public static string GetString122()
	{
		return CachedStrings[122] ?? DecodeSegment(122, 0, 0, 125);
	}

	public static string GetString123()
	{
		return CachedStrings[123] ?? DecodeSegment(123, 0, 0, 126);
	}

	public static string GetString124()
	{
		return CachedStrings[124] ?? DecodeSegment(124, 0, 0, 127);
	}

	public static string GetString125()
	{
		return CachedStrings[125] ?? DecodeSegment(125, 0, 0, 128);
	}

	public static string GetString126()
	{
		return CachedStrings[126] ?? DecodeSegment(126, 0, 0, 129);
	}

	public static string GetString127()
	{
		return CachedStrings[127] ?? DecodeSegment(127, 0, 0, 130);
	}

	public static string GetString128()
	{
		return CachedStrings[128] ?? DecodeSegment(128, 0, 0, 131);
	}

	public static string GetString129()
	{
		return CachedStrings[129] ?? DecodeSegment(129, 0, 0, 132);
	}

	public static string GetString130()
	{
		return CachedStrings[130] ?? DecodeSegment(130, 0, 0, 133);
	}

	public static string GetString131()
	{
		return CachedStrings[131] ?? DecodeSegment(131, 0, 0, 134);
	}

	public static string GetString132()
	{
		return CachedStrings[132] ?? DecodeSegment(132, 0, 0, 135);
	}

	public static string GetString133()
	{
		return CachedStrings[133] ?? DecodeSegment(133, 0, 0, 136);
	}

	public static string GetString134()
	{
		return CachedStrings[134] ?? DecodeSegment(134, 0, 0, 137);
	}

	public static string GetString135()
	{
		return CachedStrings[135] ?? DecodeSegment(135, 0, 0, 138);
	}

	public static string GetString136()
	{
		return CachedStrings[136] ?? DecodeSegment(136, 0, 0, 139);
	}

	public static string GetString137()
	{
		return CachedStrings[137] ?? DecodeSegment(137, 0, 0, 140);
	}

	public static string GetString138()
	{
		return CachedStrings[138] ?? DecodeSegment(138, 0, 0, 141);
	}

	public static string GetString139()
	{
		return CachedStrings[139] ?? DecodeSegment(139, 0, 0, 142);
	}

	public static string GetString140()
	{
		return CachedStrings[140] ?? DecodeSegment(140, 0, 0, 143);
	}

	public static string GetString141()
	{
		return CachedStrings[141] ?? DecodeSegment(141, 0, 0, 144);
	}

	public static string GetString142()
	{
		return CachedStrings[142] ?? DecodeSegment(142, 0, 0, 145);
	}

	public static string GetString143()
	{
		return CachedStrings[143] ?? DecodeSegment(143, 0, 0, 146);
	}

	public static string GetString144()
	{
		return CachedStrings[144] ?? DecodeSegment(144, 0, 0, 147);
	}

	public static string GetString145()
	{
		return CachedStrings[145] ?? DecodeSegment(145, 0, 0, 148);
	}

	public static string GetString146()
	{
		return CachedStrings[146] ?? DecodeSegment(146, 0, 0, 149);
	}

	public static string GetString147()
	{
		return CachedStrings[147] ?? DecodeSegment(147, 0, 0, 150);
	}

	public static string GetString148()
	{
		return CachedStrings[148] ?? DecodeSegment(148, 0, 0, 151);
	}

	public static string GetString149()
	{
		return CachedStrings[149] ?? DecodeSegment(149, 0, 0, 152);
	}

	public static string GetString150()
	{
		return CachedStrings[150] ?? DecodeSegment(150, 0, 0, 153);
	}

	public static string GetString151()
	{
		return CachedStrings[151] ?? DecodeSegment(151, 0, 0, 154);
	}

	public static string GetString152()
	{
		return CachedStrings[152] ?? DecodeSegment(152, 0, 0, 155);
	}

	public static string GetString153()
	{
		return CachedStrings[153] ?? DecodeSegment(153, 0, 0, 156);
	}

	public static string GetString154()
	{
		return CachedStrings[154] ?? DecodeSegment(154, 0, 0, 157);
	}

	public static string GetString155()
	{
		return CachedStrings[155] ?? DecodeSegment(155, 0, 0, 158);
	}

	public static string GetString156()
	{
		return CachedStrings[156] ?? DecodeSegment(156, 0, 0, 159);
	}

	public static string GetString157()
	{
		return CachedStrings[157] ?? DecodeSegment(157, 0, 0, 160);
	}

	public static string GetString158()
	{
		return CachedStrings[158] ?? DecodeSegment(158, 0, 0, 161);
	}

	public static string GetString159()
	{
		return CachedStrings[159] ?? DecodeSegment(159, 0, 0, 162);
	}

	public static string GetString161()
	{
		return CachedStrings[161] ?? DecodeSegment(161, 0, 0, 164);
	}

	public static string GetString162()
	{
		return CachedStrings[162] ?? DecodeSegment(162, 0, 0, 165);
	}

	public static string GetString163()
	{
		return CachedStrings[163] ?? DecodeSegment(163, 0, 0, 166);
	}

	public static string GetString164()
	{
		return CachedStrings[164] ?? DecodeSegment(164, 0, 0, 167);
	}

	public static string GetString165()
	{
		return CachedStrings[165] ?? DecodeSegment(165, 0, 0, 168);
	}

	public static string GetString166()
	{
		return CachedStrings[166] ?? DecodeSegment(166, 0, 0, 169);
	}

	public static string GetString167()
	{
		return CachedStrings[167] ?? DecodeSegment(167, 0, 0, 170);
	}

	public static string GetString168()
	{
		return CachedStrings[168] ?? DecodeSegment(168, 0, 0, 171);
	}

	public static string GetString169()
	{
		return CachedStrings[169] ?? DecodeSegment(169, 0, 0, 172);
	}

	public static string GetString172()
	{
		return CachedStrings[172] ?? DecodeSegment(172, 0, 0, 175);
	}

	public static string GetString173()
	{
		return CachedStrings[173] ?? DecodeSegment(173, 0, 0, 176);
	}

	public static string GetString174()
	{
		return CachedStrings[174] ?? DecodeSegment(174, 0, 0, 177);
	}

	public static string GetString176()
	{
		return CachedStrings[176] ?? DecodeSegment(176, 0, 0, 179);
	}

	public static string GetString183()
	{
		return CachedStrings[183] ?? DecodeSegment(183, 0, 0, 186);
	}

	public static string GetString184()
	{
		return CachedStrings[184] ?? DecodeSegment(184, 0, 0, 187);
	}

	public static string GetString185()
	{
		return CachedStrings[185] ?? DecodeSegment(185, 0, 0, 188);
	}

	public static string GetString188()
	{
		return CachedStrings[188] ?? DecodeSegment(188, 0, 0, 191);
	}

	public static string GetString189()
	{
		return CachedStrings[189] ?? DecodeSegment(189, 0, 0, 192);
	}

	public static string GetString190()
	{
		return CachedStrings[190] ?? DecodeSegment(190, 0, 0, 193);
	}

	public static string GetString194()
	{
		return CachedStrings[194] ?? DecodeSegment(194, 0, 0, 197);
	}

	public static string GetString197()
	{
		return CachedStrings[197] ?? DecodeSegment(197, 0, 0, 200);
	}

	public static string GetString200()
	{
		return CachedStrings[200] ?? DecodeSegment(200, 0, 0, 203);
	}

	public static string GetString201()
	{
		return CachedStrings[201] ?? DecodeSegment(201, 0, 0, 204);
	}

	public static string GetString202()
	{
		return CachedStrings[202] ?? DecodeSegment(202, 0, 0, 205);
	}

	public static string GetString203()
	{
		return CachedStrings[203] ?? DecodeSegment(203, 0, 0, 206);
	}

	public static string GetString215()
	{
		return CachedStrings[215] ?? DecodeSegment(215, 0, 0, 218);
	}

	public static string GetString216()
	{
		return CachedStrings[216] ?? DecodeSegment(216, 0, 0, 219);
	}

	public static string GetString217()
	{
		return CachedStrings[217] ?? DecodeSegment(217, 0, 0, 220);
	}

	public static string GetString218()
	{
		return CachedStrings[218] ?? DecodeSegment(218, 0, 0, 221);
	}

	public static string GetString222()
	{
		return CachedStrings[222] ?? DecodeSegment(222, 0, 0, 225);
	}

	public static string GetString223()
	{
		return CachedStrings[223] ?? DecodeSegment(223, 0, 0, 226);
	}

	public static string GetString224()
	{
		return CachedStrings[224] ?? DecodeSegment(224, 0, 0, 227);
	}

	public static string GetString225()
	{
		return CachedStrings[225] ?? DecodeSegment(225, 0, 0, 228);
	}

	public static string GetString226()
	{
		return CachedStrings[226] ?? DecodeSegment(226, 0, 0, 229);
	}

	public static string GetString481()
	{
		return CachedStrings[481] ?? DecodeSegment(481, 0, 0, 234);
	}

	public static string GetString482()
	{
		return CachedStrings[482] ?? DecodeSegment(482, 0, 0, 235);
	}

	public static string GetString483()
	{
		return CachedStrings[483] ?? DecodeSegment(483, 0, 0, 236);
	}

	public static string GetString484()
	{
		return CachedStrings[484] ?? DecodeSegment(484, 0, 0, 237);
	}

	public static string GetString485()
	{
		return CachedStrings[485] ?? DecodeSegment(485, 0, 0, 238);
	}

	public static string GetString486()
	{
		return CachedStrings[486] ?? DecodeSegment(486, 0, 0, 239);
	}

	public static string GetString487()
	{
		return CachedStrings[487] ?? DecodeSegment(487, 0, 0, 240);
	}

	public static string GetString488()
	{
		return CachedStrings[488] ?? DecodeSegment(488, 0, 0, 241);
	}

	public static string GetString489()
	{
		return CachedStrings[489] ?? DecodeSegment(489, 0, 0, 242);
	}

	public static string GetString490()
	{
		return CachedStrings[490] ?? DecodeSegment(490, 0, 0, 243);
	}

	public static string GetString491()
	{
		return CachedStrings[491] ?? DecodeSegment(491, 0, 0, 244);
	}

	public static string GetString492()
	{
		return CachedStrings[492] ?? DecodeSegment(492, 0, 0, 245);
	}

	public static string GetString493()
	{
		return CachedStrings[493] ?? DecodeSegment(493, 0, 0, 246);
	}

	public static string GetString494()
	{
		return CachedStrings[494] ?? DecodeSegment(494, 0, 0, 247);
	}

	public static string GetString495()
	{
		return CachedStrings[495] ?? DecodeSegment(495, 0, 0, 248);
	}

	public static string GetString496()
	{
		return CachedStrings[496] ?? DecodeSegment(496, 0, 0, 249);
	}

	public static string GetString497()
	{
		return CachedStrings[497] ?? DecodeSegment(497, 0, 0, 250);
	}

	public static string GetString498()
	{
		return CachedStrings[498] ?? DecodeSegment(498, 0, 0, 251);
	}

	public static string GetString499()
	{
		return CachedStrings[499] ?? DecodeSegment(499, 0, 0, 252);
	}

	public static string GetString500()
	{
		return CachedStrings[500] ?? DecodeSegment(500, 0, 0, 3);
	}

	public static string GetString501()
	{
		return CachedStrings[501] ?? DecodeSegment(501, 0, 0, 4);
	}

	public static string GetString502()
	{
		return CachedStrings[502] ?? DecodeSegment(502, 0, 0, 5);
	}

	public static string GetString503()
	{
		return CachedStrings[503] ?? DecodeSegment(503, 0, 0, 6);
	}

	public static string GetString504()
	{
		return CachedStrings[504] ?? DecodeSegment(504, 0, 0, 7);
	}

	public static string GetString505()
	{
		return CachedStrings[505] ?? DecodeSegment(505, 0, 0, 8);
	}

	public static string GetString506()
	{
		return CachedStrings[506] ?? DecodeSegment(506, 0, 0, 9);
	}

	public static string GetString507()
	{
		return CachedStrings[507] ?? DecodeSegment(507, 0, 0, 10);
	}

	public static string GetString508()
	{
		return CachedStrings[508] ?? DecodeSegment(508, 0, 0, 11);
	}

	public static string GetString509()
	{
		return CachedStrings[509] ?? DecodeSegment(509, 0, 0, 12);
	}

	public static string GetString510()
	{
		return CachedStrings[510] ?? DecodeSegment(510, 0, 0, 13);
	}

	public static string GetString511()
	{
		return CachedStrings[511] ?? DecodeSegment(511, 0, 0, 14);
	}

	public static string GetString512()
	{
		return CachedStrings[512] ?? DecodeSegment(512, 0, 0, 15);
	}

	public static string GetString513()
	{
		return CachedStrings[513] ?? DecodeSegment(513, 0, 0, 16);
	}

	public static string GetString514()
	{
		return CachedStrings[514] ?? DecodeSegment(514, 0, 0, 17);
	}

	public static string GetString515()
	{
		return CachedStrings[515] ?? DecodeSegment(515, 0, 0, 18);
	}

	public static string GetString516()
	{
		return CachedStrings[516] ?? DecodeSegment(516, 0, 0, 19);
	}

	public static string GetString517()
	{
		return CachedStrings[517] ?? DecodeSegment(517, 0, 0, 20);
	}

	public static string GetString518()
	{
		return CachedStrings[518] ?? DecodeSegment(518, 0, 0, 21);
	}

	public static string GetString519()
	{
		return CachedStrings[519] ?? DecodeSegment(519, 0, 0, 22);
	}

	public static string GetString520()
	{
		return CachedStrings[520] ?? DecodeSegment(520, 0, 0, 23);
	}

	public static string GetString521()
	{
		return CachedStrings[521] ?? DecodeSegment(521, 0, 0, 24);
	}

	public static string GetString522()
	{
		return CachedStrings[522] ?? DecodeSegment(522, 0, 0, 25);
	}

	public static string GetString523()
	{
		return CachedStrings[523] ?? DecodeSegment(523, 0, 0, 26);
	}

	public static string GetString524()
	{
		return CachedStrings[524] ?? DecodeSegment(524, 0, 0, 27);
	}

	public static string GetString525()
	{
		return CachedStrings[525] ?? DecodeSegment(525, 0, 0, 28);
	}

	public static string GetString526()
	{
		return CachedStrings[526] ?? DecodeSegment(526, 0, 0, 29);
	}

	public static string GetString527()
	{
		return CachedStrings[527] ?? DecodeSegment(527, 0, 0, 30);
	}

	public static string GetString528()
	{
		return CachedStrings[528] ?? DecodeSegment(528, 0, 0, 31);
	}

	public static string GetString529()
	{
		return CachedStrings[529] ?? DecodeSegment(529, 0, 0, 32);
	}

	public static string GetString530()
	{
		return CachedStrings[530] ?? DecodeSegment(530, 0, 0, 33);
	}

	public static string GetString531()
	{
		return CachedStrings[531] ?? DecodeSegment(531, 0, 0, 34);
	}

	public static string GetString532()
	{
		return CachedStrings[532] ?? DecodeSegment(532, 0, 0, 35);
	}

	public static string GetString533()
	{
		return CachedStrings[533] ?? DecodeSegment(533, 0, 0, 36);
	}

	public static string GetString534()
	{
		return CachedStrings[534] ?? DecodeSegment(534, 0, 0, 37);
	}

	public static string GetString535()
	{
		return CachedStrings[535] ?? DecodeSegment(535, 0, 0, 38);
	}

	public static string GetString536()
	{
		return CachedStrings[536] ?? DecodeSegment(536, 0, 0, 39);
	}

	public static string GetString537()
	{
		return CachedStrings[537] ?? DecodeSegment(537, 0, 0, 40);
	}

	public static string GetString538()
	{
		return CachedStrings[538] ?? DecodeSegment(538, 0, 0, 41);
	}

	public static string GetString539()
	{
		return CachedStrings[539] ?? DecodeSegment(539, 0, 0, 42);
	}

	public static string GetString540()
	{
		return CachedStrings[540] ?? DecodeSegment(540, 0, 0, 43);
	}

	public static string GetString541()
	{
		return CachedStrings[541] ?? DecodeSegment(541, 0, 0, 44);
	}

	public static string GetString542()
	{
		return CachedStrings[542] ?? DecodeSegment(542, 0, 0, 45);
	}

	public static string GetString543()
	{
		return CachedStrings[543] ?? DecodeSegment(543, 0, 0, 46);
	}

	public static string GetString544()
	{
		return CachedStrings[544] ?? DecodeSegment(544, 0, 0, 47);
	}

	public static string GetString545()
	{
		return CachedStrings[545] ?? DecodeSegment(545, 0, 0, 48);
	}

	public static string GetString546()
	{
		return CachedStrings[546] ?? DecodeSegment(546, 0, 0, 49);
	}

	public static string GetString547()
	{
		return CachedStrings[547] ?? DecodeSegment(547, 0, 0, 50);
	}

	public static string GetString548()
	{
		return CachedStrings[548] ?? DecodeSegment(548, 0, 0, 51);
	}

	public static string GetString549()
	{
		return CachedStrings[549] ?? DecodeSegment(549, 0, 0, 52);
	}

	public static string GetString550()
	{
		return CachedStrings[550] ?? DecodeSegment(550, 0, 0, 53);
	}

	public static string GetString551()
	{
		return CachedStrings[551] ?? DecodeSegment(551, 0, 0, 54);
	}

	public static string GetString552()
	{
		return CachedStrings[552] ?? DecodeSegment(552, 0, 0, 55);
	}

	public static string GetString553()
	{
		return CachedStrings[553] ?? DecodeSegment(553, 0, 0, 56);
	}

	public static string GetString554()
	{
		return CachedStrings[554] ?? DecodeSegment(554, 0, 0, 57);
	}

	public static string GetString555()
	{
		return CachedStrings[555] ?? DecodeSegment(555, 0, 0, 58);
	}

	public static string GetString556()
	{
		return CachedStrings[556] ?? DecodeSegment(556, 0, 0, 59);
	}

	public static string GetString557()
	{
		return CachedStrings[557] ?? DecodeSegment(557, 0, 0, 60);
	}

	public static string GetString558()
	{
		return CachedStrings[558] ?? DecodeSegment(558, 0, 0, 61);
	}

	public static string GetString559()
	{
		return CachedStrings[559] ?? DecodeSegment(559, 0, 0, 62);
	}

	public static string GetString560()
	{
		return CachedStrings[560] ?? DecodeSegment(560, 0, 0, 63);
	}

	public static string GetString561()
	{
		return CachedStrings[561] ?? DecodeSegment(561, 0, 0, 64);
	}

	public static string GetString562()
	{
		return CachedStrings[562] ?? DecodeSegment(562, 0, 0, 65);
	}

	public static string GetString563()
	{
		return CachedStrings[563] ?? DecodeSegment(563, 0, 0, 66);
	}

	public static string GetString564()
	{
		return CachedStrings[564] ?? DecodeSegment(564, 0, 0, 67);
	}

	public static string GetString565()
	{
		return CachedStrings[565] ?? DecodeSegment(565, 0, 0, 68);
	}

	public static string GetString566()
	{
		return CachedStrings[566] ?? DecodeSegment(566, 0, 0, 69);
	}

	public static string GetString567()
	{
		return CachedStrings[567] ?? DecodeSegment(567, 0, 0, 70);
	}

	public static string GetString568()
	{
		return CachedStrings[568] ?? DecodeSegment(568, 0, 0, 71);
	}

	public static string GetString569()
	{
		return CachedStrings[569] ?? DecodeSegment(569, 0, 0, 72);
	}

	public static string GetString570()
	{
		return CachedStrings[570] ?? DecodeSegment(570, 0, 0, 73);
	}

	public static string GetString571()
	{
		return CachedStrings[571] ?? DecodeSegment(571, 0, 0, 74);
	}

	public static string GetString572()
	{
		return CachedStrings[572] ?? DecodeSegment(572, 0, 0, 75);
	}

	public static string GetString573()
	{
		return CachedStrings[573] ?? DecodeSegment(573, 0, 0, 76);
	}

	public static string GetString574()
	{
		return CachedStrings[574] ?? DecodeSegment(574, 0, 0, 77);
	}

	public static string GetString575()
	{
		return CachedStrings[575] ?? DecodeSegment(575, 0, 0, 78);
	}

	public static string GetString576()
	{
		return CachedStrings[576] ?? DecodeSegment(576, 0, 0, 79);
	}

	public static string GetString577()
	{
		return CachedStrings[577] ?? DecodeSegment(577, 0, 0, 80);
	}

	public static string GetString578()
	{
		return CachedStrings[578] ?? DecodeSegment(578, 0, 0, 81);
	}

	public static string GetString579()
	{
		return CachedStrings[579] ?? DecodeSegment(579, 0, 0, 82);
	}

	public static string GetString580()
	{
		return CachedStrings[580] ?? DecodeSegment(580, 0, 0, 83);
	}

	public static string GetString581()
	{
		return CachedStrings[581] ?? DecodeSegment(581, 0, 0, 84);
	}

	public static string GetString582()
	{
		return CachedStrings[582] ?? DecodeSegment(582, 0, 0, 85);
	}

	public static string GetString583()
	{
		return CachedStrings[583] ?? DecodeSegment(583, 0, 0, 86);
	}

	public static string GetString584()
	{
		return CachedStrings[584] ?? DecodeSegment(584, 0, 0, 87);
	}

	public static string GetString585()
	{
		return CachedStrings[585] ?? DecodeSegment(585, 0, 0, 88);
	}

	public static string GetString586()
	{
		return CachedStrings[586] ?? DecodeSegment(586, 0, 0, 89);
	}

	public static string GetString587()
	{
		return CachedStrings[587] ?? DecodeSegment(587, 0, 0, 90);
	}

	public static string GetString588()
	{
		return CachedStrings[588] ?? DecodeSegment(588, 0, 0, 91);
	}

	public static string GetString589()
	{
		return CachedStrings[589] ?? DecodeSegment(589, 0, 0, 92);
	}

	public static string GetString590()
	{
		return CachedStrings[590] ?? DecodeSegment(590, 0, 0, 93);
	}

	public static string GetString591()
	{
		return CachedStrings[591] ?? DecodeSegment(591, 0, 0, 94);
	}

	public static string GetString592()
	{
		return CachedStrings[592] ?? DecodeSegment(592, 0, 0, 95);
	}

	public static string GetString593()
	{
		return CachedStrings[593] ?? DecodeSegment(593, 0, 0, 96);
	}

	public static string GetString594()
	{
		return CachedStrings[594] ?? DecodeSegment(594, 0, 0, 97);
	}

	public static string GetString595()
	{
		return CachedStrings[595] ?? DecodeSegment(595, 0, 0, 98);
	}

	public static string GetString596()
	{
		return CachedStrings[596] ?? DecodeSegment(596, 0, 0, 99);
	}

	public static string GetString597()
	{
		return CachedStrings[597] ?? DecodeSegment(597, 0, 0, 100);
	}

	public static string GetString598()
	{
		return CachedStrings[598] ?? DecodeSegment(598, 0, 0, 101);
	}

	public static string GetString599()
	{
		return CachedStrings[599] ?? DecodeSegment(599, 0, 0, 102);
	}

	public static string GetString600()
	{
		return CachedStrings[600] ?? DecodeSegment(600, 0, 0, 103);
	}

	public static string GetString601()
	{
		return CachedStrings[601] ?? DecodeSegment(601, 0, 0, 104);
	}

	public static string GetString602()
	{
		return CachedStrings[602] ?? DecodeSegment(602, 0, 0, 105);
	}

	public static string GetString603()
	{
		return CachedStrings[603] ?? DecodeSegment(603, 0, 0, 106);
	}

	public static string GetString604()
	{
		return CachedStrings[604] ?? DecodeSegment(604, 0, 0, 107);
	}

	public static string GetString605()
	{
		return CachedStrings[605] ?? DecodeSegment(605, 0, 0, 108);
	}

	public static string GetString606()
	{
		return CachedStrings[606] ?? DecodeSegment(606, 0, 0, 109);
	}

	public static string GetString607()
	{
		return CachedStrings[607] ?? DecodeSegment(607, 0, 0, 110);
	}

	public static string GetString608()
	{
		return CachedStrings[608] ?? DecodeSegment(608, 0, 0, 111);
	}

	public static string GetString609()
	{
		return CachedStrings[609] ?? DecodeSegment(609, 0, 0, 112);
	}

	public static string GetString610()
	{
		return CachedStrings[610] ?? DecodeSegment(610, 0, 0, 113);
	}

	public static string GetString611()
	{
		return CachedStrings[611] ?? DecodeSegment(611, 0, 0, 114);
	}

	public static string GetString612()
	{
		return CachedStrings[612] ?? DecodeSegment(612, 0, 0, 115);
	}

	public static string GetString613()
	{
		return CachedStrings[613] ?? DecodeSegment(613, 0, 0, 116);
	}

	public static string GetString614()
	{
		return CachedStrings[614] ?? DecodeSegment(614, 0, 0, 117);
	}

	public static string GetString615()
	{
		return CachedStrings[615] ?? DecodeSegment(615, 0, 0, 118);
	}

	public static string GetString616()
	{
		return CachedStrings[616] ?? DecodeSegment(616, 0, 0, 119);
	}

	public static string GetString617()
	{
		return CachedStrings[617] ?? DecodeSegment(617, 0, 0, 120);
	}

	public static string GetString618()
	{
		return CachedStrings[618] ?? DecodeSegment(618, 0, 0, 121);
	}

	public static string GetString619()
	{
		return CachedStrings[619] ?? DecodeSegment(619, 0, 0, 122);
	}

	public static string GetString620()
	{
		return CachedStrings[620] ?? DecodeSegment(620, 0, 0, 123);
	}

	public static string GetString621()
	{
		return CachedStrings[621] ?? DecodeSegment(621, 0, 0, 124);
	}

	public static string GetString622()
	{
		return CachedStrings[622] ?? DecodeSegment(622, 0, 0, 125);
	}

	public static string GetString623()
	{
		return CachedStrings[623] ?? DecodeSegment(623, 0, 0, 126);
	}

	public static string GetString624()
	{
		return CachedStrings[624] ?? DecodeSegment(624, 0, 0, 127);
	}

	public static string GetString625()
	{
		return CachedStrings[625] ?? DecodeSegment(625, 0, 0, 128);
	}

	public static string GetString626()
	{
		return CachedStrings[626] ?? DecodeSegment(626, 0, 0, 129);
	}

	public static string GetString627()
	{
		return CachedStrings[627] ?? DecodeSegment(627, 0, 0, 130);
	}

	public static string GetString628()
	{
		return CachedStrings[628] ?? DecodeSegment(628, 0, 0, 131);
	}

	public static string GetString629()
	{
		return CachedStrings[629] ?? DecodeSegment(629, 0, 0, 132);
	}

	public static string GetString630()
	{
		return CachedStrings[630] ?? DecodeSegment(630, 0, 0, 133);
	}

	public static string GetString631()
	{
		return CachedStrings[631] ?? DecodeSegment(631, 0, 0, 134);
	}

	public static string GetString632()
	{
		return CachedStrings[632] ?? DecodeSegment(632, 0, 0, 135);
	}

	public static string GetString633()
	{
		return CachedStrings[633] ?? DecodeSegment(633, 0, 0, 136);
	}

	public static string GetString634()
	{
		return CachedStrings[634] ?? DecodeSegment(634, 0, 0, 137);
	}

	public static string GetString635()
	{
		return CachedStrings[635] ?? DecodeSegment(635, 0, 0, 138);
	}

	public static string GetString636()
	{
		return CachedStrings[636] ?? DecodeSegment(636, 0, 0, 139);
	}

	public static string GetString637()
	{
		return CachedStrings[637] ?? DecodeSegment(637, 0, 0, 140);
	}

	public static string GetString638()
	{
		return CachedStrings[638] ?? DecodeSegment(638, 0, 0, 141);
	}

	public static string GetString639()
	{
		return CachedStrings[639] ?? DecodeSegment(639, 0, 0, 142);
	}

	public static string GetString640()
	{
		return CachedStrings[640] ?? DecodeSegment(640, 0, 0, 143);
	}

	public static string GetString641()
	{
		return CachedStrings[641] ?? DecodeSegment(641, 0, 0, 144);
	}

	public static string GetString642()
	{
		return CachedStrings[642] ?? DecodeSegment(642, 0, 0, 145);
	}

	public static string GetString643()
	{
		return CachedStrings[643] ?? DecodeSegment(643, 0, 0, 146);
	}

	public static string GetString644()
	{
		return CachedStrings[644] ?? DecodeSegment(644, 0, 0, 147);
	}

	public static string GetString645()
	{
		return CachedStrings[645] ?? DecodeSegment(645, 0, 0, 148);
	}

	public static string GetString646()
	{
		return CachedStrings[646] ?? DecodeSegment(646, 0, 0, 149);
	}

	public static string GetString647()
	{
		return CachedStrings[647] ?? DecodeSegment(647, 0, 0, 150);
	}

	public static string GetString648()
	{
		return CachedStrings[648] ?? DecodeSegment(648, 0, 0, 151);
	}

	public static string GetString649()
	{
		return CachedStrings[649] ?? DecodeSegment(649, 0, 0, 152);
	}

	public static string GetString650()
	{
		return CachedStrings[650] ?? DecodeSegment(650, 0, 0, 153);
	}

	public static string GetString651()
	{
		return CachedStrings[651] ?? DecodeSegment(651, 0, 0, 154);
	}

	public static string GetString652()
	{
		return CachedStrings[652] ?? DecodeSegment(652, 0, 0, 155);
	}

	public static string GetString653()
	{
		return CachedStrings[653] ?? DecodeSegment(653, 0, 0, 156);
	}

	public static string GetString654()
	{
		return CachedStrings[654] ?? DecodeSegment(654, 0, 0, 157);
	}

	public static string GetString655()
	{
		return CachedStrings[655] ?? DecodeSegment(655, 0, 0, 158);
	}

	public static string GetString656()
	{
		return CachedStrings[656] ?? DecodeSegment(656, 0, 0, 159);
	}

	public static string GetString657()
	{
		return CachedStrings[657] ?? DecodeSegment(657, 0, 0, 160);
	}

	public static string GetString658()
	{
		return CachedStrings[658] ?? DecodeSegment(658, 0, 0, 161);
	}

	public static string GetString659()
	{
		return CachedStrings[659] ?? DecodeSegment(659, 0, 0, 162);
	}

	public static string GetString660()
	{
		return CachedStrings[660] ?? DecodeSegment(660, 0, 0, 163);
	}

	public static string GetString661()
	{
		return CachedStrings[661] ?? DecodeSegment(661, 0, 0, 164);
	}

	public static string GetString662()
	{
		return CachedStrings[662] ?? DecodeSegment(662, 0, 0, 165);
	}

	public static string GetString663()
	{
		return CachedStrings[663] ?? DecodeSegment(663, 0, 0, 166);
	}

	public static string GetString664()
	{
		return CachedStrings[664] ?? DecodeSegment(664, 0, 0, 167);
	}

	public static string GetString665()
	{
		return CachedStrings[665] ?? DecodeSegment(665, 0, 0, 168);
	}

	public static string GetString666()
	{
		return CachedStrings[666] ?? DecodeSegment(666, 0, 0, 169);
	}

	public static string GetString667()
	{
		return CachedStrings[667] ?? DecodeSegment(667, 0, 0, 170);
	}

	public static string GetString668()
	{
		return CachedStrings[668] ?? DecodeSegment(668, 0, 0, 171);
	}

	public static string GetString669()
	{
		return CachedStrings[669] ?? DecodeSegment(669, 0, 0, 172);
	}

	public static string GetString670()
	{
		return CachedStrings[670] ?? DecodeSegment(670, 0, 0, 173);
	}

	public static string GetString671()
	{
		return CachedStrings[671] ?? DecodeSegment(671, 0, 0, 174);
	}

	public static string GetString672()
	{
		return CachedStrings[672] ?? DecodeSegment(672, 0, 0, 175);
	}

	public static string GetString673()
	{
		return CachedStrings[673] ?? DecodeSegment(673, 0, 0, 176);
	}

	public static string GetString674()
	{
		return CachedStrings[674] ?? DecodeSegment(674, 0, 0, 177);
	}

	public static string GetString675()
	{
		return CachedStrings[675] ?? DecodeSegment(675, 0, 0, 178);
	}

	public static string GetString676()
	{
		return CachedStrings[676] ?? DecodeSegment(676, 0, 0, 179);
	}

	public static string GetString677()
	{
		return CachedStrings[677] ?? DecodeSegment(677, 0, 0, 180);
	}

	public static string GetString678()
	{
		return CachedStrings[678] ?? DecodeSegment(678, 0, 0, 181);
	}

	public static string GetString679()
	{
		return CachedStrings[679] ?? DecodeSegment(679, 0, 0, 182);
	}

	public static string GetString680()
	{
		return CachedStrings[680] ?? DecodeSegment(680, 0, 0, 183);
	}

	public static string GetString681()
	{
		return CachedStrings[681] ?? DecodeSegment(681, 0, 0, 184);
	}

	public static string GetString682()
	{
		return CachedStrings[682] ?? DecodeSegment(682, 0, 0, 185);
	}

	public static string GetString683()
	{
		return CachedStrings[683] ?? DecodeSegment(683, 0, 0, 186);
	}

	public static string GetString684()
	{
		return CachedStrings[684] ?? DecodeSegment(684, 0, 0, 187);
	}

	public static string GetString685()
	{
		return CachedStrings[685] ?? DecodeSegment(685, 0, 0, 188);
	}

	public static string GetString686()
	{
		return CachedStrings[686] ?? DecodeSegment(686, 0, 0, 189);
	}

	public static string GetString687()
	{
		return CachedStrings[687] ?? DecodeSegment(687, 0, 0, 190);
	}

	public static string GetString688()
	{
		return CachedStrings[688] ?? DecodeSegment(688, 0, 0, 191);
	}

	public static string GetString689()
	{
		return CachedStrings[689] ?? DecodeSegment(689, 0, 0, 192);
	}

	public static string GetString690()
	{
		return CachedStrings[690] ?? DecodeSegment(690, 0, 0, 193);
	}

	public static string GetString691()
	{
		return CachedStrings[691] ?? DecodeSegment(691, 0, 0, 194);
	}

	public static string GetString692()
	{
		return CachedStrings[692] ?? DecodeSegment(692, 0, 0, 195);
	}

	public static string GetString693()
	{
		return CachedStrings[693] ?? DecodeSegment(693, 0, 0, 196);
	}

	public static string GetString694()
	{
		return CachedStrings[694] ?? DecodeSegment(694, 0, 0, 197);
	}

	public static string GetString695()
	{
		return CachedStrings[695] ?? DecodeSegment(695, 0, 0, 198);
	}

	public static string GetString696()
	{
		return CachedStrings[696] ?? DecodeSegment(696, 0, 0, 199);
	}

	public static string GetString697()
	{
		return CachedStrings[697] ?? DecodeSegment(697, 0, 0, 200);
	}

	public static string GetString698()
	{
		return CachedStrings[698] ?? DecodeSegment(698, 0, 0, 201);
	}

	public static string GetString699()
	{
		return CachedStrings[699] ?? DecodeSegment(699, 0, 0, 202);
	}

	public static string GetString700()
	{
		return CachedStrings[700] ?? DecodeSegment(700, 0, 0, 203);
	}

	public static string GetString701()
	{
		return CachedStrings[701] ?? DecodeSegment(701, 0, 0, 204);
	}

	public static string GetString702()
	{
		return CachedStrings[702] ?? DecodeSegment(702, 0, 0, 205);
	}

	public static string GetString703()
	{
		return CachedStrings[703] ?? DecodeSegment(703, 0, 0, 206);
	}

	public static string GetString704()
	{
		return CachedStrings[704] ?? DecodeSegment(704, 0, 0, 207);
	}

	public static string GetString705()
	{
		return CachedStrings[705] ?? DecodeSegment(705, 0, 0, 208);
	}

	public static string GetString706()
	{
		return CachedStrings[706] ?? DecodeSegment(706, 0, 0, 209);
	}

	public static string GetString707()
	{
		return CachedStrings[707] ?? DecodeSegment(707, 0, 0, 210);
	}

	public static string GetString708()
	{
		return CachedStrings[708] ?? DecodeSegment(708, 0, 0, 211);
	}

	public static string GetString709()
	{
		return CachedStrings[709] ?? DecodeSegment(709, 0, 0, 212);
	}

	public static string GetString710()
	{
		return CachedStrings[710] ?? DecodeSegment(710, 0, 0, 213);
	}

	public static string GetString711()
	{
		return CachedStrings[711] ?? DecodeSegment(711, 0, 0, 214);
	}

	public static string GetString712()
	{
		return CachedStrings[712] ?? DecodeSegment(712, 0, 0, 215);
	}

	public static string GetString713()
	{
		return CachedStrings[713] ?? DecodeSegment(713, 0, 0, 216);
	}

	public static string GetString714()
	{
		return CachedStrings[714] ?? DecodeSegment(714, 0, 0, 217);
	}

	public static string GetString715()
	{
		return CachedStrings[715] ?? DecodeSegment(715, 0, 0, 218);
	}

	public static string GetString716()
	{
		return CachedStrings[716] ?? DecodeSegment(716, 0, 0, 219);
	}

	public static string GetString717()
	{
		return CachedStrings[717] ?? DecodeSegment(717, 0, 0, 220);
	}

	public static string GetString718()
	{
		return CachedStrings[718] ?? DecodeSegment(718, 0, 0, 221);
	}

	public static string GetString719()
	{
		return CachedStrings[719] ?? DecodeSegment(719, 0, 0, 222);
	}

	public static string GetString720()
	{
		return CachedStrings[720] ?? DecodeSegment(720, 0, 0, 223);
	}

	public static string GetString721()
	{
		return CachedStrings[721] ?? DecodeSegment(721, 0, 0, 224);
	}

	public static string CachedText722()
	{
		return CachedStrings[722] ?? DecodeSegment(722, 0, 0, 225);
	}

	public static string CachedText723()
	{
		return CachedStrings[723] ?? DecodeSegment(723, 0, 0, 226);
	}

	public static string CachedText724()
	{
		return CachedStrings[724] ?? DecodeSegment(724, 0, 0, 227);
	}

	public static string CachedText725()
	{
		return CachedStrings[725] ?? DecodeSegment(725, 0, 0, 228);
	}

	public static string CachedText726()
	{
		return CachedStrings[726] ?? DecodeSegment(726, 0, 0, 229);
	}

	public static string CachedText727()
	{
		return CachedStrings[727] ?? DecodeSegment(727, 0, 0, 230);
	}

	public static string CachedText728()
	{
		return CachedStrings[728] ?? DecodeSegment(728, 0, 0, 231);
	}

	public static string CachedText729()
	{
		return CachedStrings[729] ?? DecodeSegment(729, 0, 0, 232);
	}

	public static string CachedText730()
	{
		return CachedStrings[730] ?? DecodeSegment(730, 0, 0, 233);
	}

	public static string CachedText731()
	{
		return CachedStrings[731] ?? DecodeSegment(731, 0, 0, 234);
	}

	public static string CachedText732()
	{
		return CachedStrings[732] ?? DecodeSegment(732, 0, 0, 235);
	}

	public static string CachedText733()
	{
		return CachedStrings[733] ?? DecodeSegment(733, 0, 0, 236);
	}

	public static string CachedText734()
	{
		return CachedStrings[734] ?? DecodeSegment(734, 0, 0, 237);
	}

	public static string CachedText735()
	{
		return CachedStrings[735] ?? DecodeSegment(735, 0, 0, 238);
	}

	public static string CachedText736()
	{
		return CachedStrings[736] ?? DecodeSegment(736, 0, 0, 239);
	}

	public static string CachedText737()
	{
		return CachedStrings[737] ?? DecodeSegment(737, 0, 0, 240);
	}

	public static string CachedText738()
	{
		return CachedStrings[738] ?? DecodeSegment(738, 0, 0, 241);
	}

	public static string CachedText739()
	{
		return CachedStrings[739] ?? DecodeSegment(739, 0, 0, 242);
	}

	public static string CachedText740()
	{
		return CachedStrings[740] ?? DecodeSegment(740, 0, 0, 243);
	}

	public static string CachedText741()
	{
		return CachedStrings[741] ?? DecodeSegment(741, 0, 0, 244);
	}

	public static string CachedText742()
	{
		return CachedStrings[742] ?? DecodeSegment(742, 0, 0, 245);
	}

	public static string CachedText743()
	{
		return CachedStrings[743] ?? DecodeSegment(743, 0, 0, 246);
	}

	public static string CachedText744()
	{
		return CachedStrings[744] ?? DecodeSegment(744, 0, 0, 247);
	}

	public static string CachedText745()
	{
		return CachedStrings[745] ?? DecodeSegment(745, 0, 0, 248);
	}

	public static string CachedText746()
	{
		return CachedStrings[746] ?? DecodeSegment(746, 0, 0, 249);
	}

	public static string CachedText747()
	{
		return CachedStrings[747] ?? DecodeSegment(747, 0, 0, 250);
	}

	public static string CachedText748()
	{
		return CachedStrings[748] ?? DecodeSegment(748, 0, 0, 251);
	}

	public static string CachedText749()
	{
		return CachedStrings[749] ?? DecodeSegment(749, 0, 0, 252);
	}

	public static string CachedText750()
	{
		return CachedStrings[750] ?? DecodeSegment(750, 0, 0, 3);
	}

	public static string CachedText751()
	{
		return CachedStrings[751] ?? DecodeSegment(751, 0, 0, 4);
	}

	public static string CachedText752()
	{
		return CachedStrings[752] ?? DecodeSegment(752, 0, 0, 5);
	}

	public static string CachedText753()
	{
		return CachedStrings[753] ?? DecodeSegment(753, 0, 0, 6);
	}

	public static string CachedText754()
	{
		return CachedStrings[754] ?? DecodeSegment(754, 0, 0, 7);
	}

	public static string CachedText755()
	{
		return CachedStrings[755] ?? DecodeSegment(755, 0, 0, 8);
	}

	public static string CachedText756()
	{
		return CachedStrings[756] ?? DecodeSegment(756, 0, 0, 9);
	}

	public static string CachedText757()
	{
		return CachedStrings[757] ?? DecodeSegment(757, 0, 0, 10);
	}

	public static string CachedText758()
	{
		return CachedStrings[758] ?? DecodeSegment(758, 0, 0, 11);
	}

	public static string CachedText759()
	{
		return CachedStrings[759] ?? DecodeSegment(759, 0, 0, 12);
	}

	public static string CachedText760()
	{
		return CachedStrings[760] ?? DecodeSegment(760, 0, 0, 13);
	}

	public static string CachedText761()
	{
		return CachedStrings[761] ?? DecodeSegment(761, 0, 0, 14);
	}

	public static string CachedText762()
	{
		return CachedStrings[762] ?? DecodeSegment(762, 0, 0, 15);
	}

	public static string CachedText763()
	{
		return CachedStrings[763] ?? DecodeSegment(763, 0, 0, 16);
	}

	public static string CachedText764()
	{
		return CachedStrings[764] ?? DecodeSegment(764, 0, 0, 17);
	}

	public static string CachedText765()
	{
		return CachedStrings[765] ?? DecodeSegment(765, 0, 0, 18);
	}

	public static string CachedText766()
	{
		return CachedStrings[766] ?? DecodeSegment(766, 0, 0, 19);
	}

	public static string CachedText767()
	{
		return CachedStrings[767] ?? DecodeSegment(767, 0, 0, 20);
	}

	public static string CachedText768()
	{
		return CachedStrings[768] ?? DecodeSegment(768, 0, 0, 21);
	}

	public static string CachedText769()
	{
		return CachedStrings[769] ?? DecodeSegment(769, 0, 0, 22);
	}

	public static string CachedText770()
	{
		return CachedStrings[770] ?? DecodeSegment(770, 0, 0, 23);
	}

	public static string CachedText771()
	{
		return CachedStrings[771] ?? DecodeSegment(771, 0, 0, 24);
	}

	public static string CachedText772()
	{
		return CachedStrings[772] ?? DecodeSegment(772, 0, 0, 25);
	}

	public static string CachedText773()
	{
		return CachedStrings[773] ?? DecodeSegment(773, 0, 0, 26);
	}

	public static string CachedText774()
	{
		return CachedStrings[774] ?? DecodeSegment(774, 0, 0, 27);
	}

	public static string CachedText775()
	{
		return CachedStrings[775] ?? DecodeSegment(775, 0, 0, 28);
	}

	public static string CachedText776()
	{
		return CachedStrings[776] ?? DecodeSegment(776, 0, 0, 29);
	}

	public static string CachedText777()
	{
		return CachedStrings[777] ?? DecodeSegment(777, 0, 0, 30);
	}

	public static string CachedText778()
	{
		return CachedStrings[778] ?? DecodeSegment(778, 0, 0, 31);
	}

	public static string CachedText779()
	{
		return CachedStrings[779] ?? DecodeSegment(779, 0, 0, 32);
	}

	public static string CachedText780()
	{
		return CachedStrings[780] ?? DecodeSegment(780, 0, 0, 33);
	}

	public static string CachedText781()
	{
		return CachedStrings[781] ?? DecodeSegment(781, 0, 0, 34);
	}

	public static string CachedText782()
	{
		return CachedStrings[782] ?? DecodeSegment(782, 0, 0, 35);
	}

	public static string CachedText783()
	{
		return CachedStrings[783] ?? DecodeSegment(783, 0, 0, 36);
	}

	public static string CachedText784()
	{
		return CachedStrings[784] ?? DecodeSegment(784, 0, 0, 37);
	}

	public static string CachedText785()
	{
		return CachedStrings[785] ?? DecodeSegment(785, 0, 0, 38);
	}

	public static string CachedText786()
	{
		return CachedStrings[786] ?? DecodeSegment(786, 0, 0, 39);
	}

	public static string CachedText787()
	{
		return CachedStrings[787] ?? DecodeSegment(787, 0, 0, 40);
	}

	public static string CachedText788()
	{
		return CachedStrings[788] ?? DecodeSegment(788, 0, 0, 41);
	}

	public static string CachedText789()
	{
		return CachedStrings[789] ?? DecodeSegment(789, 0, 0, 42);
	}

	public static string CachedText790()
	{
		return CachedStrings[790] ?? DecodeSegment(790, 0, 0, 43);
	}

	public static string CachedText791()
	{
		return CachedStrings[791] ?? DecodeSegment(791, 0, 0, 44);
	}

	public static string CachedText792()
	{
		return CachedStrings[792] ?? DecodeSegment(792, 0, 0, 45);
	}

	public static string CachedText793()
	{
		return CachedStrings[793] ?? DecodeSegment(793, 0, 0, 46);
	}

	public static string CachedText794()
	{
		return CachedStrings[794] ?? DecodeSegment(794, 0, 0, 47);
	}

	public static string CachedText798()
	{
		return CachedStrings[798] ?? DecodeSegment(798, 0, 0, 51);
	}

	public static string CachedText799()
	{
		return CachedStrings[799] ?? DecodeSegment(799, 0, 0, 52);
	}

	public static string CachedText803()
	{
		return CachedStrings[803] ?? DecodeSegment(803, 0, 0, 56);
	}

	public static string CachedText813()
	{
		return CachedStrings[813] ?? DecodeSegment(813, 0, 0, 66);
	}

	public static string CachedText845()
	{
		return CachedStrings[845] ?? DecodeSegment(845, 0, 0, 98);
	}

	public static string CachedText947()
	{
		return CachedStrings[947] ?? DecodeSegment(947, 0, 0, 200);
	}

	public static string CachedText948()
	{
		return CachedStrings[948] ?? DecodeSegment(948, 0, 0, 201);
	}

	public static string CachedText949()
	{
		return CachedStrings[949] ?? DecodeSegment(949, 0, 0, 202);
	}

	public static string CachedText950()
	{
		return CachedStrings[950] ?? DecodeSegment(950, 0, 0, 203);
	}

	public static string CachedText951()
	{
		return CachedStrings[951] ?? DecodeSegment(951, 0, 0, 204);
	}

	public static string CachedText952()
	{
		return CachedStrings[952] ?? DecodeSegment(952, 0, 0, 205);
	}

	public static string CachedText953()
	{
		return CachedStrings[953] ?? DecodeSegment(953, 0, 0, 206);
	}

	public static string CachedText954()
	{
		return CachedStrings[954] ?? DecodeSegment(954, 0, 0, 207);
	}

	public static string CachedText955()
	{
		return CachedStrings[955] ?? DecodeSegment(955, 0, 0, 208);
	}

	public static string CachedText956()
	{
		return CachedStrings[956] ?? DecodeSegment(956, 0, 0, 209);
	}

	public static string CachedText957()
	{
		return CachedStrings[957] ?? DecodeSegment(957, 0, 0, 210);
	}

	public static string CachedText958()
	{
		return CachedStrings[958] ?? DecodeSegment(958, 0, 0, 211);
	}

	public static string CachedText959()
	{
		return CachedStrings[959] ?? DecodeSegment(959, 0, 0, 212);
	}

	public static string CachedText960()
	{
		return CachedStrings[960] ?? DecodeSegment(960, 0, 0, 213);
	}

	public static string LookupString968()
	{
		return CachedStrings[968] ?? DecodeSegment(968, 0, 0, 221);
	}

	public static string LookupString969()
	{
		return CachedStrings[969] ?? DecodeSegment(969, 0, 0, 222);
	}

	public static string LookupString970()
	{
		return CachedStrings[970] ?? DecodeSegment(970, 0, 0, 223);
	}

	public static string LookupString973()
	{
		return CachedStrings[973] ?? DecodeSegment(973, 0, 0, 226);
	}

	public static string LookupString974()
	{
		return CachedStrings[974] ?? DecodeSegment(974, 0, 0, 227);
	}

	public static string LookupString975()
	{
		return CachedStrings[975] ?? DecodeSegment(975, 0, 0, 228);
	}

	public static string LookupString976()
	{
		return CachedStrings[976] ?? DecodeSegment(976, 0, 0, 229);
	}

	public static string LookupString977()
	{
		return CachedStrings[977] ?? DecodeSegment(977, 0, 0, 230);
	}

	public static string LookupString978()
	{
		return CachedStrings[978] ?? DecodeSegment(978, 0, 0, 231);
	}

	public static string LookupString979()
	{
		return CachedStrings[979] ?? DecodeSegment(979, 0, 0, 232);
	}

	public static string LookupString980()
	{
		return CachedStrings[980] ?? DecodeSegment(980, 0, 0, 233);
	}

	public static string LookupString981()
	{
		return CachedStrings[981] ?? DecodeSegment(981, 0, 0, 234);
	}

	public static string LookupString982()
	{
		return CachedStrings[982] ?? DecodeSegment(982, 0, 0, 235);
	}

	public static string LookupString983()
	{
		return CachedStrings[983] ?? DecodeSegment(983, 0, 0, 236);
	}

	public static string LookupString984()
	{
		return CachedStrings[984] ?? DecodeSegment(984, 0, 0, 237);
	}

	public static string LookupString985()
	{
		return CachedStrings[985] ?? DecodeSegment(985, 0, 0, 238);
	}

	public static string LookupString986()
	{
		return CachedStrings[986] ?? DecodeSegment(986, 0, 0, 239);
	}

	public static string LookupString987()
	{
		return CachedStrings[987] ?? DecodeSegment(987, 0, 0, 240);
	}

	public static string LookupString988()
	{
		return CachedStrings[988] ?? DecodeSegment(988, 0, 0, 241);
	}

	public static string LookupString989()
	{
		return CachedStrings[989] ?? DecodeSegment(989, 0, 0, 242);
	}

	public static string LookupString990()
	{
		return CachedStrings[990] ?? DecodeSegment(990, 0, 0, 243);
	}

	public static string LookupString991()
	{
		return CachedStrings[991] ?? DecodeSegment(991, 0, 0, 244);
	}

	public static string LookupString992()
	{
		return CachedStrings[992] ?? DecodeSegment(992, 0, 0, 245);
	}

	public static string LookupString993()
	{
		return CachedStrings[993] ?? DecodeSegment(993, 0, 0, 246);
	}

	public static string LookupString994()
	{
		return CachedStrings[994] ?? DecodeSegment(994, 0, 0, 247);
	}

	public static string LookupString995()
	{
		return CachedStrings[995] ?? DecodeSegment(995, 0, 0, 248);
	}

	public static string LookupString996()
	{
		return CachedStrings[996] ?? DecodeSegment(996, 0, 0, 249);
	}

	public static string LookupString997()
	{
		return CachedStrings[997] ?? DecodeSegment(997, 0, 0, 250);
	}

	public static string LookupString998()
	{
		return CachedStrings[998] ?? DecodeSegment(998, 0, 0, 251);
	}

	public static string LookupString999()
	{
		return CachedStrings[999] ?? DecodeSegment(999, 0, 0, 252);
	}

	public static string LookupString1005()
	{
		return CachedStrings[1005] ?? DecodeSegment(1005, 0, 0, 8);
	}

	public static string LookupString1006()
	{
		return CachedStrings[1006] ?? DecodeSegment(1006, 0, 0, 9);
	}

	public static string LookupString1007()
	{
		return CachedStrings[1007] ?? DecodeSegment(1007, 0, 0, 10);
	}

	public static string LookupString1008()
	{
		return CachedStrings[1008] ?? DecodeSegment(1008, 0, 0, 11);
	}

	public static string LookupString1009()
	{
		return CachedStrings[1009] ?? DecodeSegment(1009, 0, 0, 12);
	}

	public static string LookupString1010()
	{
		return CachedStrings[1010] ?? DecodeSegment(1010, 0, 0, 13);
	}

	public static string LookupString1011()
	{
		return CachedStrings[1011] ?? DecodeSegment(1011, 0, 0, 14);
	}

	public static string LookupString1012()
	{
		return CachedStrings[1012] ?? DecodeSegment(1012, 0, 0, 15);
	}

	public static string LookupString1013()
	{
		return CachedStrings[1013] ?? DecodeSegment(1013, 0, 0, 16);
	}

	public static string LookupString1014()
	{
		return CachedStrings[1014] ?? DecodeSegment(1014, 0, 0, 17);
	}

	public static string LookupString1015()
	{
		return CachedStrings[1015] ?? DecodeSegment(1015, 0, 0, 18);
	}

	public static string LookupString1016()
	{
		return CachedStrings[1016] ?? DecodeSegment(1016, 0, 0, 19);
	}

	public static string LookupString1017()
	{
		return CachedStrings[1017] ?? DecodeSegment(1017, 0, 0, 20);
	}

	public static string LookupString1018()
	{
		return CachedStrings[1018] ?? DecodeSegment(1018, 0, 0, 21);
	}

	public static string LookupString1019()
	{
		return CachedStrings[1019] ?? DecodeSegment(1019, 0, 0, 22);
	}

	public static string LookupString1020()
	{
		return CachedStrings[1020] ?? DecodeSegment(1020, 0, 0, 23);
	}

	public static string LookupString1021()
	{
		return CachedStrings[1021] ?? DecodeSegment(1021, 0, 0, 24);
	}

	public static string LookupString1022()
	{
		return CachedStrings[1022] ?? DecodeSegment(1022, 0, 0, 25);
	}

	public static string LookupString1023()
	{
		return CachedStrings[1023] ?? DecodeSegment(1023, 0, 0, 26);
	}

	public static string LookupString1024()
	{
		return CachedStrings[1024] ?? DecodeSegment(1024, 0, 0, 27);
	}

	public static string LookupString1025()
	{
		return CachedStrings[1025] ?? DecodeSegment(1025, 0, 0, 28);
	}

	public static string LookupString1026()
	{
		return CachedStrings[1026] ?? DecodeSegment(1026, 0, 0, 29);
	}

	public static string LookupString1031()
	{
		return CachedStrings[1031] ?? DecodeSegment(1031, 0, 0, 34);
	}

	public static string LookupString1033()
	{
		return CachedStrings[1033] ?? DecodeSegment(1033, 0, 0, 36);
	}

	public static string LookupString1036()
	{
		return CachedStrings[1036] ?? DecodeSegment(1036, 0, 0, 39);
	}

	public static string LookupString1039()
	{
		return CachedStrings[1039] ?? DecodeSegment(1039, 0, 0, 42);
	}

	public static string LookupString1043()
	{
		return CachedStrings[1043] ?? DecodeSegment(1043, 0, 0, 46);
	}

	public static string LookupString1044()
	{
		return CachedStrings[1044] ?? DecodeSegment(1044, 0, 0, 47);
	}

	public static string LookupString1045()
	{
		return CachedStrings[1045] ?? DecodeSegment(1045, 0, 0, 48);
	}

	public static string LookupString1046()
	{
		return CachedStrings[1046] ?? DecodeSegment(1046, 0, 0, 49);
	}

	public static string LookupString1047()
	{
		return CachedStrings[1047] ?? DecodeSegment(1047, 0, 0, 50);
	}

	public static string LookupString1048()
	{
		return CachedStrings[1048] ?? DecodeSegment(1048, 0, 0, 51);
	}

	public static string LookupString1049()
	{
		return CachedStrings[1049] ?? DecodeSegment(1049, 0, 0, 52);
	}

	public static string LookupString1050()
	{
		return CachedStrings[1050] ?? DecodeSegment(1050, 0, 0, 53);
	}

	public static string LookupString1073()
	{
		return CachedStrings[1073] ?? DecodeSegment(1073, 0, 0, 76);
	}

	public static string LookupString1074()
	{
		return CachedStrings[1074] ?? DecodeSegment(1074, 0, 0, 77);
	}

	public static string LookupString1075()
	{
		return CachedStrings[1075] ?? DecodeSegment(1075, 0, 0, 78);
	}

	public static string LookupString1076()
	{
		return CachedStrings[1076] ?? DecodeSegment(1076, 0, 0, 79);
	}

	public static string LookupString1077()
	{
		return CachedStrings[1077] ?? DecodeSegment(1077, 0, 0, 80);
	}

	public static string LookupString1078()
	{
		return CachedStrings[1078] ?? DecodeSegment(1078, 0, 0, 81);
	}

	public static string LookupString1079()
	{
		return CachedStrings[1079] ?? DecodeSegment(1079, 0, 0, 82);
	}

	public static string LookupString1080()
	{
		return CachedStrings[1080] ?? DecodeSegment(1080, 0, 0, 83);
	}

	public static string LookupString1081()
	{
		return CachedStrings[1081] ?? DecodeSegment(1081, 0, 0, 84);
	}

	public static string LookupString1082()
	{
		return CachedStrings[1082] ?? DecodeSegment(1082, 0, 0, 85);
	}

	public static string LookupString1083()
	{
		return CachedStrings[1083] ?? DecodeSegment(1083, 0, 0, 86);
	}

	public static string LookupString1084()
	{
		return CachedStrings[1084] ?? DecodeSegment(1084, 0, 0, 87);
	}

	public static string LookupString1085()
	{
		return CachedStrings[1085] ?? DecodeSegment(1085, 0, 0, 88);
	}

	public static string LookupString1086()
	{
		return CachedStrings[1086] ?? DecodeSegment(1086, 0, 0, 89);
	}

	public static string LookupString1087()
	{
		return CachedStrings[1087] ?? DecodeSegment(1087, 0, 0, 90);
	}

	public static string LookupString1088()
	{
		return CachedStrings[1088] ?? DecodeSegment(1088, 0, 0, 91);
	}

	public static string LookupString1089()
	{
		return CachedStrings[1089] ?? DecodeSegment(1089, 0, 0, 92);
	}

	public static string LookupString1090()
	{
		return CachedStrings[1090] ?? DecodeSegment(1090, 0, 0, 93);
	}

	public static string LookupString1091()
	{
		return CachedStrings[1091] ?? DecodeSegment(1091, 0, 0, 94);
	}

	public static string LookupString1092()
	{
		return CachedStrings[1092] ?? DecodeSegment(1092, 0, 0, 95);
	}

	public static string LookupString1093()
	{
		return CachedStrings[1093] ?? DecodeSegment(1093, 0, 0, 96);
	}

	public static string LookupString1094()
	{
		return CachedStrings[1094] ?? DecodeSegment(1094, 0, 0, 97);
	}

	public static string LookupString1095()
	{
		return CachedStrings[1095] ?? DecodeSegment(1095, 0, 0, 98);
	}

	public static string LookupString1096()
	{
		return CachedStrings[1096] ?? DecodeSegment(1096, 0, 0, 99);
	}

	public static string LookupString1097()
	{
		return CachedStrings[1097] ?? DecodeSegment(1097, 0, 0, 100);
	}

	public static string LookupString1098()
	{
		return CachedStrings[1098] ?? DecodeSegment(1098, 0, 0, 101);
	}

	public static string LookupString1099()
	{
		return CachedStrings[1099] ?? DecodeSegment(1099, 0, 0, 102);
	}

	public static string LookupString1100()
	{
		return CachedStrings[1100] ?? DecodeSegment(1100, 0, 0, 103);
	}

	public static string LookupString1101()
	{
		return CachedStrings[1101] ?? DecodeSegment(1101, 0, 0, 104);
	}

	public static string LookupString1102()
	{
		return CachedStrings[1102] ?? DecodeSegment(1102, 0, 0, 105);
	}

	public static string LookupString1103()
	{
		return CachedStrings[1103] ?? DecodeSegment(1103, 0, 0, 106);
	}

	public static string LookupString1104()
	{
		return CachedStrings[1104] ?? DecodeSegment(1104, 0, 0, 107);
	}

	public static string LookupString1105()
	{
		return CachedStrings[1105] ?? DecodeSegment(1105, 0, 0, 108);
	}

	public static string LookupString1106()
	{
		return CachedStrings[1106] ?? DecodeSegment(1106, 0, 0, 109);
	}

	public static string LookupString1107()
	{
		return CachedStrings[1107] ?? DecodeSegment(1107, 0, 0, 110);
	}

	public static string LookupString1108()
	{
		return CachedStrings[1108] ?? DecodeSegment(1108, 0, 0, 111);
	}

	public static string LookupString1109()
	{
		return CachedStrings[1109] ?? DecodeSegment(1109, 0, 0, 112);
	}

	public static string LookupString1110()
	{
		return CachedStrings[1110] ?? DecodeSegment(1110, 0, 0, 113);
	}

	public static string LookupString1111()
	{
		return CachedStrings[1111] ?? DecodeSegment(1111, 0, 0, 114);
	}

	public static string LookupString1112()
	{
		return CachedStrings[1112] ?? DecodeSegment(1112, 0, 0, 115);
	}

	public static string LookupString1113()
	{
		return CachedStrings[1113] ?? DecodeSegment(1113, 0, 0, 116);
	}

	public static string LookupString1114()
	{
		return CachedStrings[1114] ?? DecodeSegment(1114, 0, 0, 117);
	}

	public static string LookupString1115()
	{
		return CachedStrings[1115] ?? DecodeSegment(1115, 0, 0, 118);
	}

	public static string LookupString1116()
	{
		return CachedStrings[1116] ?? DecodeSegment(1116, 0, 0, 119);
	}

	public static string LookupString1117()
	{
		return CachedStrings[1117] ?? DecodeSegment(1117, 0, 0, 120);
	}

	public static string LookupString1118()
	{
		return CachedStrings[1118] ?? DecodeSegment(1118, 0, 0, 121);
	}

	public static string LookupString1119()
	{
		return CachedStrings[1119] ?? DecodeSegment(1119, 0, 0, 122);
	}

	public static string LookupString1120()
	{
		return CachedStrings[1120] ?? DecodeSegment(1120, 0, 0, 123);
	}

	public static string LookupString1121()
	{
		return CachedStrings[1121] ?? DecodeSegment(1121, 0, 0, 124);
	}

	public static string LookupString1122()
	{
		return CachedStrings[1122] ?? DecodeSegment(1122, 0, 0, 125);
	}

	public static string LookupString1123()
	{
		return CachedStrings[1123] ?? DecodeSegment(1123, 0, 0, 126);
	}

	public static string LookupString1124()
	{
		return CachedStrings[1124] ?? DecodeSegment(1124, 0, 0, 127);
	}

	public static string LookupString1125()
	{
		return CachedStrings[1125] ?? DecodeSegment(1125, 0, 0, 128);
	}

	public static string LookupString1126()
	{
		return CachedStrings[1126] ?? DecodeSegment(1126, 0, 0, 129);
	}

	public static string LookupString1127()
	{
		return CachedStrings[1127] ?? DecodeSegment(1127, 0, 0, 130);
	}

	public static string LookupString1128()
	{
		return CachedStrings[1128] ?? DecodeSegment(1128, 0, 0, 131);
	}

	public static string LookupString1129()
	{
		return CachedStrings[1129] ?? DecodeSegment(1129, 0, 0, 132);
	}

	public static string LookupString1130()
	{
		return CachedStrings[1130] ?? DecodeSegment(1130, 0, 0, 133);
	}

	public static string LookupString1131()
	{
		return CachedStrings[1131] ?? DecodeSegment(1131, 0, 0, 134);
	}

	public static string LookupString1132()
	{
		return CachedStrings[1132] ?? DecodeSegment(1132, 0, 0, 135);
	}

	public static string LookupString1133()
	{
		return CachedStrings[1133] ?? DecodeSegment(1133, 0, 0, 136);
	}

	public static string LookupString1134()
	{
		return CachedStrings[1134] ?? DecodeSegment(1134, 0, 0, 137);
	}

	public static string LookupString1135()
	{
		return CachedStrings[1135] ?? DecodeSegment(1135, 0, 0, 138);
	}

	public static string LookupString1136()
	{
		return CachedStrings[1136] ?? DecodeSegment(1136, 0, 0, 139);
	}

	public static string LookupString1137()
	{
		return CachedStrings[1137] ?? DecodeSegment(1137, 0, 0, 140);
	}

	public static string LookupString1138()
	{
		return CachedStrings[1138] ?? DecodeSegment(1138, 0, 0, 141);
	}

	public static string LookupString1139()
	{
		return CachedStrings[1139] ?? DecodeSegment(1139, 0, 0, 142);
	}

	public static string LookupString1167()
	{
		return CachedStrings[1167] ?? DecodeSegment(1167, 0, 0, 170);
	}

	public static string LookupString1184()
	{
		return CachedStrings[1184] ?? DecodeSegment(1184, 0, 0, 187);
	}

	public static string LookupString1190()
	{
		return CachedStrings[1190] ?? DecodeSegment(1190, 0, 0, 193);
	}

	public static string LookupString1191()
	{
		return CachedStrings[1191] ?? DecodeSegment(1191, 0, 0, 194);
	}

	public static string LookupString1192()
	{
		return CachedStrings[1192] ?? DecodeSegment(1192, 0, 0, 195);
	}

	public static string LookupString1193()
	{
		return CachedStrings[1193] ?? DecodeSegment(1193, 0, 0, 196);
	}

	public static string LookupString1194()
	{
		return CachedStrings[1194] ?? DecodeSegment(1194, 0, 0, 197);
	}

	public static string LookupString1195()
	{
		return CachedStrings[1195] ?? DecodeSegment(1195, 0, 0, 198);
	}

	public static string LookupString1196()
	{
		return CachedStrings[1196] ?? DecodeSegment(1196, 0, 0, 199);
	}

	public static string LookupString1197()
	{
		return CachedStrings[1197] ?? DecodeSegment(1197, 0, 0, 200);
	}

	public static string GetString1198()
	{
		return CachedStrings[1198] ?? DecodeSegment(1198, 0, 0, 201);
	}

	public static string GetString1199()
	{
		return CachedStrings[1199] ?? DecodeSegment(1199, 0, 0, 202);
	}

	public static string GetString1200()
	{
		return CachedStrings[1200] ?? DecodeSegment(1200, 0, 0, 203);
	}

	public static string GetString1201()
	{
		return CachedStrings[1201] ?? DecodeSegment(1201, 0, 0, 204);
	}

	public static string GetString1202()
	{
		return CachedStrings[1202] ?? DecodeSegment(1202, 0, 0, 205);
	}

	public static string GetString1203()
	{
		return CachedStrings[1203] ?? DecodeSegment(1203, 0, 0, 206);
	}

	public static string GetString1204()
	{
		return CachedStrings[1204] ?? DecodeSegment(1204, 0, 0, 207);
	}

	public static string GetString1205()
	{
		return CachedStrings[1205] ?? DecodeSegment(1205, 0, 0, 208);
	}

	public static string GetString1206()
	{
		return CachedStrings[1206] ?? DecodeSegment(1206, 0, 0, 209);
	}

	public static string GetString1207()
	{
		return CachedStrings[1207] ?? DecodeSegment(1207, 0, 0, 210);
	}

	public static string GetString1208()
	{
		return CachedStrings[1208] ?? DecodeSegment(1208, 0, 0, 211);
	}

	public static string GetString1209()
	{
		return CachedStrings[1209] ?? DecodeSegment(1209, 0, 0, 212);
	}

	public static string GetString1210()
	{
		return CachedStrings[1210] ?? DecodeSegment(1210, 0, 0, 213);
	}

	public static string GetString1211()
	{
		return CachedStrings[1211] ?? DecodeSegment(1211, 0, 0, 214);
	}

	public static string GetString1212()
	{
		return CachedStrings[1212] ?? DecodeSegment(1212, 0, 0, 215);
	}

	public static string GetString1213()
	{
		return CachedStrings[1213] ?? DecodeSegment(1213, 0, 0, 216);
	}

	public static string GetString1214()
	{
		return CachedStrings[1214] ?? DecodeSegment(1214, 0, 0, 217);
	}

	public static string GetString1215()
	{
		return CachedStrings[1215] ?? DecodeSegment(1215, 0, 0, 218);
	}

	public static string GetString1216()
	{
		return CachedStrings[1216] ?? DecodeSegment(1216, 0, 0, 219);
	}

	public static string GetString1217()
	{
		return CachedStrings[1217] ?? DecodeSegment(1217, 0, 0, 220);
	}

	public static string GetString1218()
	{
		return CachedStrings[1218] ?? DecodeSegment(1218, 0, 0, 221);
	}

	public static string GetString1219()
	{
		return CachedStrings[1219] ?? DecodeSegment(1219, 0, 0, 222);
	}

	public static string GetString1220()
	{
		return CachedStrings[1220] ?? DecodeSegment(1220, 0, 0, 223);
	}

	public static string GetString1221()
	{
		return CachedStrings[1221] ?? DecodeSegment(1221, 0, 0, 224);
	}

	public static string GetString1222()
	{
		return CachedStrings[1222] ?? DecodeSegment(1222, 0, 0, 225);
	}

	public static string GetString1223()
	{
		return CachedStrings[1223] ?? DecodeSegment(1223, 0, 0, 226);
	}

	public static string GetString1224()
	{
		return CachedStrings[1224] ?? DecodeSegment(1224, 0, 0, 227);
	}

	public static string GetString1225()
	{
		return CachedStrings[1225] ?? DecodeSegment(1225, 0, 0, 228);
	}

	public static string GetString1226()
	{
		return CachedStrings[1226] ?? DecodeSegment(1226, 0, 0, 229);
	}

	public static string GetString1227()
	{
		return CachedStrings[1227] ?? DecodeSegment(1227, 0, 0, 230);
	}

	public static string GetString1228()
	{
		return CachedStrings[1228] ?? DecodeSegment(1228, 0, 0, 231);
	}

	public static string GetString1229()
	{
		return CachedStrings[1229] ?? DecodeSegment(1229, 0, 0, 232);
	}

	public static string GetString1230()
	{
		return CachedStrings[1230] ?? DecodeSegment(1230, 0, 0, 233);
	}

	public static string GetString1231()
	{
		return CachedStrings[1231] ?? DecodeSegment(1231, 0, 0, 234);
	}

	public static string GetString1232()
	{
		return CachedStrings[1232] ?? DecodeSegment(1232, 0, 0, 235);
	}

	public static string GetString1233()
	{
		return CachedStrings[1233] ?? DecodeSegment(1233, 0, 0, 236);
	}

	public static string GetString1234()
	{
		return CachedStrings[1234] ?? DecodeSegment(1234, 0, 0, 237);
	}

	public static string GetString1235()
	{
		return CachedStrings[1235] ?? DecodeSegment(1235, 0, 0, 238);
	}

	public static string GetString1236()
	{
		return CachedStrings[1236] ?? DecodeSegment(1236, 0, 0, 239);
	}

	public static string GetString1237()
	{
		return CachedStrings[1237] ?? DecodeSegment(1237, 0, 0, 240);
	}

	public static string GetString1238()
	{
		return CachedStrings[1238] ?? DecodeSegment(1238, 0, 0, 241);
	}

	public static string GetString1239()
	{
		return CachedStrings[1239] ?? DecodeSegment(1239, 0, 0, 242);
	}

	public static string GetString1240()
	{
		return CachedStrings[1240] ?? DecodeSegment(1240, 0, 0, 243);
	}

	public static string GetString1241()
	{
		return CachedStrings[1241] ?? DecodeSegment(1241, 0, 0, 244);
	}

	public static string GetString1242()
	{
		return CachedStrings[1242] ?? DecodeSegment(1242, 0, 0, 245);
	}

	public static string GetString1243()
	{
		return CachedStrings[1243] ?? DecodeSegment(1243, 0, 0, 246);
	}

	public static string GetString1244()
	{
		return CachedStrings[1244] ?? DecodeSegment(1244, 0, 0, 247);
	}

	public static string GetString1245()
	{
		return CachedStrings[1245] ?? DecodeSegment(1245, 0, 0, 248);
	}

	public static string GetString1246()
	{
		return CachedStrings[1246] ?? DecodeSegment(1246, 0, 0, 249);
	}

	public static string GetString1247()
	{
		return CachedStrings[1247] ?? DecodeSegment(1247, 0, 0, 250);
	}

	public static string GetCachedString1650()
	{
		return CachedStrings[1650] ?? DecodeSegment(1650, 0, 0, 153);
	}

	public static string GetString1897()
	{
		return CachedStrings[1897] ?? DecodeSegment(1897, 0, 0, 150);
	}

	public static string GetString1898()
	{
		return CachedStrings[1898] ?? DecodeSegment(1898, 0, 0, 151);
	}

	public static string GetString1899()
	{
		return CachedStrings[1899] ?? DecodeSegment(1899, 0, 0, 152);
	}

	public static string GetString1900()
	{
		return CachedStrings[1900] ?? DecodeSegment(1900, 0, 0, 153);
	}

	public static string GetString1901()
	{
		return CachedStrings[1901] ?? DecodeSegment(1901, 0, 0, 154);
	}

	public static string GetString1902()
	{
		return CachedStrings[1902] ?? DecodeSegment(1902, 0, 0, 155);
	}

	public static string GetString1903()
	{
		return CachedStrings[1903] ?? DecodeSegment(1903, 0, 0, 156);
	}

	public static string GetString1904()
	{
		return CachedStrings[1904] ?? DecodeSegment(1904, 0, 0, 157);
	}

	public static string GetString1905()
	{
		return CachedStrings[1905] ?? DecodeSegment(1905, 0, 0, 158);
	}

	public static string GetString1906()
	{
		return CachedStrings[1906] ?? DecodeSegment(1906, 0, 0, 159);
	}

	public static string GetString1907()
	{
		return CachedStrings[1907] ?? DecodeSegment(1907, 0, 0, 160);
	}

	public static string GetString1908()
	{
		return CachedStrings[1908] ?? DecodeSegment(1908, 0, 0, 161);
	}

	public static string GetString1909()
	{
		return CachedStrings[1909] ?? DecodeSegment(1909, 0, 0, 162);
	}

	public static string GetString1910()
	{
		return CachedStrings[1910] ?? DecodeSegment(1910, 0, 0, 163);
	}

	public static string GetString1911()
	{
		return CachedStrings[1911] ?? DecodeSegment(1911, 0, 0, 164);
	}

	public static string GetString1912()
	{
		return CachedStrings[1912] ?? DecodeSegment(1912, 0, 0, 165);
	}

	public static string GetString1913()
	{
		return CachedStrings[1913] ?? DecodeSegment(1913, 0, 0, 166);
	}

	public static string GetString1914()
	{
		return CachedStrings[1914] ?? DecodeSegment(1914, 0, 0, 167);
	}

	public static string GetString1915()
	{
		return CachedStrings[1915] ?? DecodeSegment(1915, 0, 0, 168);
	}

	public static string GetString1916()
	{
		return CachedStrings[1916] ?? DecodeSegment(1916, 0, 0, 169);
	}

	public static string GetString1917()
	{
		return CachedStrings[1917] ?? DecodeSegment(1917, 0, 0, 170);
	}

	public static string GetString1918()
	{
		return CachedStrings[1918] ?? DecodeSegment(1918, 0, 0, 171);
	}

	public static string GetString1919()
	{
		return CachedStrings[1919] ?? DecodeSegment(1919, 0, 0, 172);
	}

	public static string GetString1920()
	{
		return CachedStrings[1920] ?? DecodeSegment(1920, 0, 0, 173);
	}

	public static string GetString1921()
	{
		return CachedStrings[1921] ?? DecodeSegment(1921, 0, 0, 174);
	}

	public static string GetString1922()
	{
		return CachedStrings[1922] ?? DecodeSegment(1922, 0, 0, 175);
	}

	public static string GetString1923()
	{
		return CachedStrings[1923] ?? DecodeSegment(1923, 0, 0, 176);
	}

	public static string GetString1924()
	{
		return CachedStrings[1924] ?? DecodeSegment(1924, 0, 0, 177);
	}

	public static string GetString1925()
	{
		return CachedStrings[1925] ?? DecodeSegment(1925, 0, 0, 178);
	}

	public static string GetString1926()
	{
		return CachedStrings[1926] ?? DecodeSegment(1926, 0, 0, 179);
	}

	public static string GetString1927()
	{
		return CachedStrings[1927] ?? DecodeSegment(1927, 0, 0, 180);
	}

	public static string GetString1928()
	{
		return CachedStrings[1928] ?? DecodeSegment(1928, 0, 0, 181);
	}

	public static string GetString1929()
	{
		return CachedStrings[1929] ?? DecodeSegment(1929, 0, 0, 182);
	}

	public static string GetString1930()
	{
		return CachedStrings[1930] ?? DecodeSegment(1930, 0, 0, 183);
	}

	public static string GetString1931()
	{
		return CachedStrings[1931] ?? DecodeSegment(1931, 0, 0, 184);
	}

	public static string GetString1932()
	{
		return CachedStrings[1932] ?? DecodeSegment(1932, 0, 0, 185);
	}

	public static string GetString1933()
	{
		return CachedStrings[1933] ?? DecodeSegment(1933, 0, 0, 186);
	}

	public static string GetString1934()
	{
		return CachedStrings[1934] ?? DecodeSegment(1934, 0, 0, 187);
	}

	public static string GetString1935()
	{
		return CachedStrings[1935] ?? DecodeSegment(1935, 0, 0, 188);
	}

	public static string GetString1936()
	{
		return CachedStrings[1936] ?? DecodeSegment(1936, 0, 0, 189);
	}

	public static string GetString1937()
	{
		return CachedStrings[1937] ?? DecodeSegment(1937, 0, 0, 190);
	}

	public static string GetString1956()
	{
		return CachedStrings[1956] ?? DecodeSegment(1956, 0, 0, 209);
	}

	public static string GetString1957()
	{
		return CachedStrings[1957] ?? DecodeSegment(1957, 0, 0, 210);
	}

	public static string GetString1958()
	{
		return CachedStrings[1958] ?? DecodeSegment(1958, 0, 0, 211);
	}

	public static string GetString1962()
	{
		return CachedStrings[1962] ?? DecodeSegment(1962, 0, 0, 215);
	}

	public static string GetString1967()
	{
		return CachedStrings[1967] ?? DecodeSegment(1967, 0, 0, 220);
	}

	public static string GetString1968()
	{
		return CachedStrings[1968] ?? DecodeSegment(1968, 0, 0, 221);
	}

	public static string GetString1969()
	{
		return CachedStrings[1969] ?? DecodeSegment(1969, 0, 0, 222);
	}

	public static string GetString2041()
	{
		return CachedStrings[2041] ?? DecodeSegment(2041, 0, 0, 44);
	}

	public static string GetString2042()
	{
		return CachedStrings[2042] ?? DecodeSegment(2042, 0, 0, 45);
	}

	public static string GetString2043()
	{
		return CachedStrings[2043] ?? DecodeSegment(2043, 0, 0, 46);
	}

	public static string GetString2044()
	{
		return CachedStrings[2044] ?? DecodeSegment(2044, 0, 0, 47);
	}

	public static string GetString2045()
	{
		return CachedStrings[2045] ?? DecodeSegment(2045, 0, 0, 48);
	}

	public static string GetString2046()
	{
		return CachedStrings[2046] ?? DecodeSegment(2046, 0, 0, 49);
	}

	public static string GetString2047()
	{
		return CachedStrings[2047] ?? DecodeSegment(2047, 0, 0, 50);
	}

	public static string GetString2048()
	{
		return CachedStrings[2048] ?? DecodeSegment(2048, 0, 0, 51);
	}

	public static string GetString2049()
	{
		return CachedStrings[2049] ?? DecodeSegment(2049, 0, 0, 52);
	}

	public static string GetString2050()
	{
		return CachedStrings[2050] ?? DecodeSegment(2050, 0, 0, 53);
	}

	public static string GetString2051()
	{
		return CachedStrings[2051] ?? DecodeSegment(2051, 0, 0, 54);
	}

	public static string GetString2052()
	{
		return CachedStrings[2052] ?? DecodeSegment(2052, 0, 0, 55);
	}

	public static string GetString2053()
	{
		return CachedStrings[2053] ?? DecodeSegment(2053, 0, 0, 56);
	}

	public static string GetString2054()
	{
		return CachedStrings[2054] ?? DecodeSegment(2054, 0, 0, 57);
	}

	public static string GetString2055()
	{
		return CachedStrings[2055] ?? DecodeSegment(2055, 0, 0, 58);
	}

	public static string GetString2056()
	{
		return CachedStrings[2056] ?? DecodeSegment(2056, 0, 0, 59);
	}

	public static string GetString2057()
	{
		return CachedStrings[2057] ?? DecodeSegment(2057, 0, 0, 60);
	}

	public static string GetString2058()
	{
		return CachedStrings[2058] ?? DecodeSegment(2058, 0, 0, 61);
	}

	public static string GetString2059()
	{
		return CachedStrings[2059] ?? DecodeSegment(2059, 0, 0, 62);
	}

	public static string GetString2060()
	{
		return CachedStrings[2060] ?? DecodeSegment(2060, 0, 0, 63);
	}

	public static string GetString2061()
	{
		return CachedStrings[2061] ?? DecodeSegment(2061, 0, 0, 64);
	}

	public static string GetString2062()
	{
		return CachedStrings[2062] ?? DecodeSegment(2062, 0, 0, 65);
	}

	public static string GetString2063()
	{
		return CachedStrings[2063] ?? DecodeSegment(2063, 0, 0, 66);
	}

	public static string GetString2064()
	{
		return CachedStrings[2064] ?? DecodeSegment(2064, 0, 0, 67);
	}

	public static string GetString2065()
	{
		return CachedStrings[2065] ?? DecodeSegment(2065, 0, 0, 68);
	}

	public static string GetString2066()
	{
		return CachedStrings[2066] ?? DecodeSegment(2066, 0, 0, 69);
	}

	public static string GetString2067()
	{
		return CachedStrings[2067] ?? DecodeSegment(2067, 0, 0, 70);
	}

	public static string GetString2068()
	{
		return CachedStrings[2068] ?? DecodeSegment(2068, 0, 0, 71);
	}

	public static string GetString2069()
	{
		return CachedStrings[2069] ?? DecodeSegment(2069, 0, 0, 72);
	}

	public static string GetString2070()
	{
		return CachedStrings[2070] ?? DecodeSegment(2070, 0, 0, 73);
	}

	public static string GetString2071()
	{
		return CachedStrings[2071] ?? DecodeSegment(2071, 0, 0, 74);
	}

	public static string GetString2072()
	{
		return CachedStrings[2072] ?? DecodeSegment(2072, 0, 0, 75);
	}

	public static string GetString2073()
	{
		return CachedStrings[2073] ?? DecodeSegment(2073, 0, 0, 76);
	}

	public static string GetString2074()
	{
		return CachedStrings[2074] ?? DecodeSegment(2074, 0, 0, 77);
	}

	public static string GetString2075()
	{
		return CachedStrings[2075] ?? DecodeSegment(2075, 0, 0, 78);
	}

	public static string GetString2076()
	{
		return CachedStrings[2076] ?? DecodeSegment(2076, 0, 0, 79);
	}

	public static string GetString2077()
	{
		return CachedStrings[2077] ?? DecodeSegment(2077, 0, 0, 80);
	}

	public static string GetString2078()
	{
		return CachedStrings[2078] ?? DecodeSegment(2078, 0, 0, 81);
	}

	public static string GetString2079()
	{
		return CachedStrings[2079] ?? DecodeSegment(2079, 0, 0, 82);
	}

	public static string GetString2080()
	{
		return CachedStrings[2080] ?? DecodeSegment(2080, 0, 0, 83);
	}

	public static string GetString2081()
	{
		return CachedStrings[2081] ?? DecodeSegment(2081, 0, 0, 84);
	}

	public static string GetString2082()
	{
		return CachedStrings[2082] ?? DecodeSegment(2082, 0, 0, 85);
	}

	public static string GetString2083()
	{
		return CachedStrings[2083] ?? DecodeSegment(2083, 0, 0, 86);
	}

	public static string GetString2084()
	{
		return CachedStrings[2084] ?? DecodeSegment(2084, 0, 0, 87);
	}

	public static string GetString2085()
	{
		return CachedStrings[2085] ?? DecodeSegment(2085, 0, 0, 88);
	}

	public static string GetString2086()
	{
		return CachedStrings[2086] ?? DecodeSegment(2086, 0, 0, 89);
	}

	public static string GetString2087()
	{
		return CachedStrings[2087] ?? DecodeSegment(2087, 0, 0, 90);
	}

	public static string GetString2088()
	{
		return CachedStrings[2088] ?? DecodeSegment(2088, 0, 0, 91);
	}

	public static string GetString2089()
	{
		return CachedStrings[2089] ?? DecodeSegment(2089, 0, 0, 92);
	}

	public static string GetString2090()
	{
		return CachedStrings[2090] ?? DecodeSegment(2090, 0, 0, 93);
	}

	public static string GetString2091()
	{
		return CachedStrings[2091] ?? DecodeSegment(2091, 0, 0, 94);
	}

	public static string GetString2092()
	{
		return CachedStrings[2092] ?? DecodeSegment(2092, 0, 0, 95);
	}

	public static string GetString2093()
	{
		return CachedStrings[2093] ?? DecodeSegment(2093, 0, 0, 96);
	}

	public static string GetString2094()
	{
		return CachedStrings[2094] ?? DecodeSegment(2094, 0, 0, 97);
	}

	public static string GetString2095()
	{
		return CachedStrings[2095] ?? DecodeSegment(2095, 0, 0, 98);
	}

	public static string GetString2096()
	{
		return CachedStrings[2096] ?? DecodeSegment(2096, 0, 0, 99);
	}

	public static string GetString2097()
	{
		return CachedStrings[2097] ?? DecodeSegment(2097, 0, 0, 100);
	}

	public static string GetString2098()
	{
		return CachedStrings[2098] ?? DecodeSegment(2098, 0, 0, 101);
	}

	public static string GetString2099()
	{
		return CachedStrings[2099] ?? DecodeSegment(2099, 0, 0, 102);
	}

	public static string GetString2100()
	{
		return CachedStrings[2100] ?? DecodeSegment(2100, 0, 0, 103);
	}

	public static string GetString2101()
	{
		return CachedStrings[2101] ?? DecodeSegment(2101, 0, 0, 104);
	}

	public static string GetString2102()
	{
		return CachedStrings[2102] ?? DecodeSegment(2102, 0, 0, 105);
	}

	public static string GetString2103()
	{
		return CachedStrings[2103] ?? DecodeSegment(2103, 0, 0, 106);
	}

	public static string GetString2104()
	{
		return CachedStrings[2104] ?? DecodeSegment(2104, 0, 0, 107);
	}

	public static string GetString2105()
	{
		return CachedStrings[2105] ?? DecodeSegment(2105, 0, 0, 108);
	}

	public static string GetString2106()
	{
		return CachedStrings[2106] ?? DecodeSegment(2106, 0, 0, 109);
	}

	public static string GetString2107()
	{
		return CachedStrings[2107] ?? DecodeSegment(2107, 0, 0, 110);
	}

	public static string GetString2108()
	{
		return CachedStrings[2108] ?? DecodeSegment(2108, 0, 0, 111);
	}

	public static string GetString2187()
	{
		return CachedStrings[2187] ?? DecodeSegment(2187, 0, 0, 190);
	}

	public static string GetString2188()
	{
		return CachedStrings[2188] ?? DecodeSegment(2188, 0, 0, 191);
	}

	public static string GetString2189()
	{
		return CachedStrings[2189] ?? DecodeSegment(2189, 0, 0, 192);
	}

	public static string GetString2190()
	{
		return CachedStrings[2190] ?? DecodeSegment(2190, 0, 0, 193);
	}

	public static string GetString2191()
	{
		return CachedStrings[2191] ?? DecodeSegment(2191, 0, 0, 194);
	}

	public static string GetString2192()
	{
		return CachedStrings[2192] ?? DecodeSegment(2192, 0, 0, 195);
	}

	public static string GetString2193()
	{
		return CachedStrings[2193] ?? DecodeSegment(2193, 0, 0, 196);
	}

	public static string GetString2194()
	{
		return CachedStrings[2194] ?? DecodeSegment(2194, 0, 0, 197);
	}

	public static string GetString2195()
	{
		return CachedStrings[2195] ?? DecodeSegment(2195, 0, 0, 198);
	}

	public static string GetString2196()
	{
		return CachedStrings[2196] ?? DecodeSegment(2196, 0, 0, 199);
	}

	public static string GetString2197()
	{
		return CachedStrings[2197] ?? DecodeSegment(2197, 0, 0, 200);
	}

	public static string GetString2216()
	{
		return CachedStrings[2216] ?? DecodeSegment(2216, 0, 0, 219);
	}

	public static string GetString2217()
	{
		return CachedStrings[2217] ?? DecodeSegment(2217, 0, 0, 220);
	}

	public static string GetString2218()
	{
		return CachedStrings[2218] ?? DecodeSegment(2218, 0, 0, 221);
	}

	public static string GetString2219()
	{
		return CachedStrings[2219] ?? DecodeSegment(2219, 0, 0, 222);
	}

	public static string GetString2220()
	{
		return CachedStrings[2220] ?? DecodeSegment(2220, 0, 0, 223);
	}

	public static string GetString2221()
	{
		return CachedStrings[2221] ?? DecodeSegment(2221, 0, 0, 224);
	}

	public static string GetString2222()
	{
		return CachedStrings[2222] ?? DecodeSegment(2222, 0, 0, 225);
	}

	public static string GetString2223()
	{
		return CachedStrings[2223] ?? DecodeSegment(2223, 0, 0, 226);
	}

	public static string GetString2224()
	{
		return CachedStrings[2224] ?? DecodeSegment(2224, 0, 0, 227);
	}

	public static string GetString2225()
	{
		return CachedStrings[2225] ?? DecodeSegment(2225, 0, 0, 228);
	}

	public static string GetString2226()
	{
		return CachedStrings[2226] ?? DecodeSegment(2226, 0, 0, 229);
	}

	public static string GetString2227()
	{
		return CachedStrings[2227] ?? DecodeSegment(2227, 0, 0, 230);
	}

	public static string GetString2229()
	{
		return CachedStrings[2229] ?? DecodeSegment(2229, 0, 0, 232);
	}

	public static string GetString2232()
	{
		return CachedStrings[2232] ?? DecodeSegment(2232, 0, 0, 235);
	}

	public static string GetString2235()
	{
		return CachedStrings[2235] ?? DecodeSegment(2235, 0, 0, 238);
	}

	public static string GetString2237()
	{
		return CachedStrings[2237] ?? DecodeSegment(2237, 0, 0, 240);
	}

	public static string GetString2238()
	{
		return CachedStrings[2238] ?? DecodeSegment(2238, 0, 0, 241);
	}

	public static string GetString2239()
	{
		return CachedStrings[2239] ?? DecodeSegment(2239, 0, 0, 242);
	}

	public static string GetString2240()
	{
		return CachedStrings[2240] ?? DecodeSegment(2240, 0, 0, 243);
	}

	public static string GetString2241()
	{
		return CachedStrings[2241] ?? DecodeSegment(2241, 0, 0, 244);
	}

	public static string GetString2242()
	{
		return CachedStrings[2242] ?? DecodeSegment(2242, 0, 0, 245);
	}

	public static string GetString2243()
	{
		return CachedStrings[2243] ?? DecodeSegment(2243, 0, 0, 246);
	}

	public static string GetString2244()
	{
		return CachedStrings[2244] ?? DecodeSegment(2244, 0, 0, 247);
	}

	public static string GetString2245()
	{
		return CachedStrings[2245] ?? DecodeSegment(2245, 0, 0, 248);
	}

	public static string GetString2246()
	{
		return CachedStrings[2246] ?? DecodeSegment(2246, 0, 0, 249);
	}

	public static string GetString2247()
	{
		return CachedStrings[2247] ?? DecodeSegment(2247, 0, 0, 250);
	}

	public static string GetString2248()
	{
		return CachedStrings[2248] ?? DecodeSegment(2248, 0, 0, 251);
	}

	public static string GetString2249()
	{
		return CachedStrings[2249] ?? DecodeSegment(2249, 0, 0, 252);
	}

	public static string GetString2250()
	{
		return CachedStrings[2250] ?? DecodeSegment(2250, 0, 0, 3);
	}

	public static string GetString2251()
	{
		return CachedStrings[2251] ?? DecodeSegment(2251, 0, 0, 4);
	}

	public static string GetString2252()
	{
		return CachedStrings[2252] ?? DecodeSegment(2252, 0, 0, 5);
	}

	public static string GetString2253()
	{
		return CachedStrings[2253] ?? DecodeSegment(2253, 0, 0, 6);
	}

	public static string GetString2254()
	{
		return CachedStrings[2254] ?? DecodeSegment(2254, 0, 0, 7);
	}

	public static string GetString2255()
	{
		return CachedStrings[2255] ?? DecodeSegment(2255, 0, 0, 8);
	}

	public static string GetString2256()
	{
		return CachedStrings[2256] ?? DecodeSegment(2256, 0, 0, 9);
	}

	public static string GetString2257()
	{
		return CachedStrings[2257] ?? DecodeSegment(2257, 0, 0, 10);
	}

	public static string GetString2258()
	{
		return CachedStrings[2258] ?? DecodeSegment(2258, 0, 0, 11);
	}

	public static string GetString2259()
	{
		return CachedStrings[2259] ?? DecodeSegment(2259, 0, 0, 12);
	}

	public static string GetString2260()
	{
		return CachedStrings[2260] ?? DecodeSegment(2260, 0, 0, 13);
	}

	public static string GetString2261()
	{
		return CachedStrings[2261] ?? DecodeSegment(2261, 0, 0, 14);
	}

	public static string GetString2262()
	{
		return CachedStrings[2262] ?? DecodeSegment(2262, 0, 0, 15);
	}

	public static string GetString2263()
	{
		return CachedStrings[2263] ?? DecodeSegment(2263, 0, 0, 16);
	}

	public static string GetString2264()
	{
		return CachedStrings[2264] ?? DecodeSegment(2264, 0, 0, 17);
	}

	public static string GetString2265()
	{
		return CachedStrings[2265] ?? DecodeSegment(2265, 0, 0, 18);
	}

	public static string GetString2266()
	{
		return CachedStrings[2266] ?? DecodeSegment(2266, 0, 0, 19);
	}

	public static string GetString2267()
	{
		return CachedStrings[2267] ?? DecodeSegment(2267, 0, 0, 20);
	}

	public static string GetString2268()
	{
		return CachedStrings[2268] ?? DecodeSegment(2268, 0, 0, 21);
	}

	public static string GetString2269()
	{
		return CachedStrings[2269] ?? DecodeSegment(2269, 0, 0, 22);
	}

	public static string GetString2270()
	{
		return CachedStrings[2270] ?? DecodeSegment(2270, 0, 0, 23);
	}

	public static string GetString2271()
	{
		return CachedStrings[2271] ?? DecodeSegment(2271, 0, 0, 24);
	}

	public static string GetString2272()
	{
		return CachedStrings[2272] ?? DecodeSegment(2272, 0, 0, 25);
	}

	public static string GetString2273()
	{
		return CachedStrings[2273] ?? DecodeSegment(2273, 0, 0, 26);
	}

	public static string GetString2274()
	{
		return CachedStrings[2274] ?? DecodeSegment(2274, 0, 0, 27);
	}

	public static string GetString2275()
	{
		return CachedStrings[2275] ?? DecodeSegment(2275, 0, 0, 28);
	}

	public static string GetString2276()
	{
		return CachedStrings[2276] ?? DecodeSegment(2276, 0, 0, 29);
	}

	public static string GetString2277()
	{
		return CachedStrings[2277] ?? DecodeSegment(2277, 0, 0, 30);
	}

	public static string GetString2278()
	{
		return CachedStrings[2278] ?? DecodeSegment(2278, 0, 0, 31);
	}

	public static string GetString2279()
	{
		return CachedStrings[2279] ?? DecodeSegment(2279, 0, 0, 32);
	}

	public static string GetString2280()
	{
		return CachedStrings[2280] ?? DecodeSegment(2280, 0, 0, 33);
	}

	public static string GetString2281()
	{
		return CachedStrings[2281] ?? DecodeSegment(2281, 0, 0, 34);
	}

	public static string GetString2282()
	{
		return CachedStrings[2282] ?? DecodeSegment(2282, 0, 0, 35);
	}

	public static string GetString2283()
	{
		return CachedStrings[2283] ?? DecodeSegment(2283, 0, 0, 36);
	}

	public static string GetString2284()
	{
		return CachedStrings[2284] ?? DecodeSegment(2284, 0, 0, 37);
	}

	public static string GetString2285()
	{
		return CachedStrings[2285] ?? DecodeSegment(2285, 0, 0, 38);
	}

	public static string GetString2286()
	{
		return CachedStrings[2286] ?? DecodeSegment(2286, 0, 0, 39);
	}

	public static string GetString2287()
	{
		return CachedStrings[2287] ?? DecodeSegment(2287, 0, 0, 40);
	}

	public static string GetString2288()
	{
		return CachedStrings[2288] ?? DecodeSegment(2288, 0, 0, 41);
	}

	public static string GetString2289()
	{
		return CachedStrings[2289] ?? DecodeSegment(2289, 0, 0, 42);
	}

	public static string GetString2290()
	{
		return CachedStrings[2290] ?? DecodeSegment(2290, 0, 0, 43);
	}

	public static string GetString2291()
	{
		return CachedStrings[2291] ?? DecodeSegment(2291, 0, 0, 44);
	}

	public static string GetString2292()
	{
		return CachedStrings[2292] ?? DecodeSegment(2292, 0, 0, 45);
	}

	public static string GetString2293()
	{
		return CachedStrings[2293] ?? DecodeSegment(2293, 0, 0, 46);
	}

	public static string GetString2294()
	{
		return CachedStrings[2294] ?? DecodeSegment(2294, 0, 0, 47);
	}

	public static string GetString2295()
	{
		return CachedStrings[2295] ?? DecodeSegment(2295, 0, 0, 48);
	}

	public static string GetString2296()
	{
		return CachedStrings[2296] ?? DecodeSegment(2296, 0, 0, 49);
	}

	public static string GetString2297()
	{
		return CachedStrings[2297] ?? DecodeSegment(2297, 0, 0, 50);
	}

	public static string GetString2298()
	{
		return CachedStrings[2298] ?? DecodeSegment(2298, 0, 0, 51);
	}

	public static string GetString2299()
	{
		return CachedStrings[2299] ?? DecodeSegment(2299, 0, 0, 52);
	}

	public static string GetString2300()
	{
		return CachedStrings[2300] ?? DecodeSegment(2300, 0, 0, 53);
	}

	public static string GetString2301()
	{
		return CachedStrings[2301] ?? DecodeSegment(2301, 0, 0, 54);
	}

	public static string GetString2309()
	{
		return CachedStrings[2309] ?? DecodeSegment(2309, 0, 0, 62);
	}

	public static string GetString2355()
	{
		return CachedStrings[2355] ?? DecodeSegment(2355, 0, 0, 108);
	}

	public static string GetString2356()
	{
		return CachedStrings[2356] ?? DecodeSegment(2356, 0, 0, 109);
	}

	public static string GetString2357()
	{
		return CachedStrings[2357] ?? DecodeSegment(2357, 0, 0, 110);
	}

	public static string GetString2358()
	{
		return CachedStrings[2358] ?? DecodeSegment(2358, 0, 0, 111);
	}

	public static string GetString2359()
	{
		return CachedStrings[2359] ?? DecodeSegment(2359, 0, 0, 112);
	}

	public static string GetString2360()
	{
		return CachedStrings[2360] ?? DecodeSegment(2360, 0, 0, 113);
	}

	public static string GetString2361()
	{
		return CachedStrings[2361] ?? DecodeSegment(2361, 0, 0, 114);
	}

	public static string GetString2362()
	{
		return CachedStrings[2362] ?? DecodeSegment(2362, 0, 0, 115);
	}

	public static string StringAt2363()
	{
		return CachedStrings[2363] ?? DecodeSegment(2363, 0, 0, 116);
	}

	public static string StringAt2364()
	{
		return CachedStrings[2364] ?? DecodeSegment(2364, 0, 0, 117);
	}

	public static string StringAt2365()
	{
		return CachedStrings[2365] ?? DecodeSegment(2365, 0, 0, 118);
	}

	public static string StringAt2366()
	{
		return CachedStrings[2366] ?? DecodeSegment(2366, 0, 0, 119);
	}

	public static string StringAt2367()
	{
		return CachedStrings[2367] ?? DecodeSegment(2367, 0, 0, 120);
	}

	public static string StringAt2368()
	{
		return CachedStrings[2368] ?? DecodeSegment(2368, 0, 0, 121);
	}

	public static string StringAt2369()
	{
		return CachedStrings[2369] ?? DecodeSegment(2369, 0, 0, 122);
	}

	public static string StringAt2370()
	{
		return CachedStrings[2370] ?? DecodeSegment(2370, 0, 0, 123);
	}

	public static string StringAt2371()
	{
		return CachedStrings[2371] ?? DecodeSegment(2371, 0, 0, 124);
	}

	public static string StringAt2372()
	{
		return CachedStrings[2372] ?? DecodeSegment(2372, 0, 0, 125);
	}

	public static string StringAt2441()
	{
		return CachedStrings[2441] ?? DecodeSegment(2441, 0, 0, 194);
	}

	public static string StringAt2442()
	{
		return CachedStrings[2442] ?? DecodeSegment(2442, 0, 0, 195);
	}

	public static string StringAt2443()
	{
		return CachedStrings[2443] ?? DecodeSegment(2443, 0, 0, 196);
	}

	public static string StringAt2444()
	{
		return CachedStrings[2444] ?? DecodeSegment(2444, 0, 0, 197);
	}

	public static string StringAt2445()
	{
		return CachedStrings[2445] ?? DecodeSegment(2445, 0, 0, 198);
	}

	public static string StringAt2446()
	{
		return CachedStrings[2446] ?? DecodeSegment(2446, 0, 0, 199);
	}

	public static string StringAt2447()
	{
		return CachedStrings[2447] ?? DecodeSegment(2447, 0, 0, 200);
	}

	public static string StringAt2448()
	{
		return CachedStrings[2448] ?? DecodeSegment(2448, 0, 0, 201);
	}

	public static string StringAt2449()
	{
		return CachedStrings[2449] ?? DecodeSegment(2449, 0, 0, 202);
	}

	public static string StringAt2450()
	{
		return CachedStrings[2450] ?? DecodeSegment(2450, 0, 0, 203);
	}

	public static string StringAt2451()
	{
		return CachedStrings[2451] ?? DecodeSegment(2451, 0, 0, 204);
	}

	public static string StringAt2452()
	{
		return CachedStrings[2452] ?? DecodeSegment(2452, 0, 0, 205);
	}

	public static string StringAt2453()
	{
		return CachedStrings[2453] ?? DecodeSegment(2453, 0, 0, 206);
	}

	public static string StringAt2454()
	{
		return CachedStrings[2454] ?? DecodeSegment(2454, 0, 0, 207);
	}

	public static string StringAt2455()
	{
		return CachedStrings[2455] ?? DecodeSegment(2455, 0, 0, 208);
	}

	public static string StringAt2456()
	{
		return CachedStrings[2456] ?? DecodeSegment(2456, 0, 0, 209);
	}

	public static string StringAt2457()
	{
		return CachedStrings[2457] ?? DecodeSegment(2457, 0, 0, 210);
	}

	public static string StringAt2458()
	{
		return CachedStrings[2458] ?? DecodeSegment(2458, 0, 0, 211);
	}

	public static string StringAt2459()
	{
		return CachedStrings[2459] ?? DecodeSegment(2459, 0, 0, 212);
	}

	public static string StringAt2460()
	{
		return CachedStrings[2460] ?? DecodeSegment(2460, 0, 0, 213);
	}

	public static string StringAt2461()
	{
		return CachedStrings[2461] ?? DecodeSegment(2461, 0, 0, 214);
	}

	public static string StringAt2462()
	{
		return CachedStrings[2462] ?? DecodeSegment(2462, 0, 0, 215);
	}

	public static string StringAt2463()
	{
		return CachedStrings[2463] ?? DecodeSegment(2463, 0, 0, 216);
	}

	public static string StringAt2464()
	{
		return CachedStrings[2464] ?? DecodeSegment(2464, 0, 0, 217);
	}

	public static string StringAt2465()
	{
		return CachedStrings[2465] ?? DecodeSegment(2465, 0, 0, 218);
	}

	public static string StringAt2466()
	{
		return CachedStrings[2466] ?? DecodeSegment(2466, 0, 0, 219);
	}

	public static string StringAt2467()
	{
		return CachedStrings[2467] ?? DecodeSegment(2467, 0, 0, 220);
	}

	public static string StringAt2468()
	{
		return CachedStrings[2468] ?? DecodeSegment(2468, 0, 0, 221);
	}

	public static string StringAt2469()
	{
		return CachedStrings[2469] ?? DecodeSegment(2469, 0, 0, 222);
	}

	public static string StringAt2470()
	{
		return CachedStrings[2470] ?? DecodeSegment(2470, 0, 0, 223);
	}

	public static string StringAt2471()
	{
		return CachedStrings[2471] ?? DecodeSegment(2471, 0, 0, 224);
	}

	public static string StringAt2472()
	{
		return CachedStrings[2472] ?? DecodeSegment(2472, 0, 0, 225);
	}

	public static string StringAt2473()
	{
		return CachedStrings[2473] ?? DecodeSegment(2473, 0, 0, 226);
	}

	public static string StringAt2474()
	{
		return CachedStrings[2474] ?? DecodeSegment(2474, 0, 0, 227);
	}

	public static string StringAt2475()
	{
		return CachedStrings[2475] ?? DecodeSegment(2475, 0, 0, 228);
	}

	public static string StringAt2476()
	{
		return CachedStrings[2476] ?? DecodeSegment(2476, 0, 0, 229);
	}

	public static string StringAt2477()
	{
		return CachedStrings[2477] ?? DecodeSegment(2477, 0, 0, 230);
	}

	public static string StringAt2478()
	{
		return CachedStrings[2478] ?? DecodeSegment(2478, 0, 0, 231);
	}

	public static string StringAt2479()
	{
		return CachedStrings[2479] ?? DecodeSegment(2479, 0, 0, 232);
	}

	public static string StringAt2480()
	{
		return CachedStrings[2480] ?? DecodeSegment(2480, 0, 0, 233);
	}

	public static string StringAt2481()
	{
		return CachedStrings[2481] ?? DecodeSegment(2481, 0, 0, 234);
	}

	public static string StringAt2482()
	{
		return CachedStrings[2482] ?? DecodeSegment(2482, 0, 0, 235);
	}

	public static string StringAt2483()
	{
		return CachedStrings[2483] ?? DecodeSegment(2483, 0, 0, 236);
	}

	public static string StringAt2484()
	{
		return CachedStrings[2484] ?? DecodeSegment(2484, 0, 0, 237);
	}

	public static string StringAt2485()
	{
		return CachedStrings[2485] ?? DecodeSegment(2485, 0, 0, 238);
	}

	public static string StringAt2486()
	{
		return CachedStrings[2486] ?? DecodeSegment(2486, 0, 0, 239);
	}

	public static string StringAt2487()
	{
		return CachedStrings[2487] ?? DecodeSegment(2487, 0, 0, 240);
	}

	public static string StringAt2488()
	{
		return CachedStrings[2488] ?? DecodeSegment(2488, 0, 0, 241);
	}

	public static string StringAt2489()
	{
		return CachedStrings[2489] ?? DecodeSegment(2489, 0, 0, 242);
	}

	public static string StringAt2490()
	{
		return CachedStrings[2490] ?? DecodeSegment(2490, 0, 0, 243);
	}

	public static string StringAt2491()
	{
		return CachedStrings[2491] ?? DecodeSegment(2491, 0, 0, 244);
	}

	public static string StringAt2492()
	{
		return CachedStrings[2492] ?? DecodeSegment(2492, 0, 0, 245);
	}

	public static string StringAt2493()
	{
		return CachedStrings[2493] ?? DecodeSegment(2493, 0, 0, 246);
	}

	public static string StringAt2494()
	{
		return CachedStrings[2494] ?? DecodeSegment(2494, 0, 0, 247);
	}

	public static string StringAt2495()
	{
		return CachedStrings[2495] ?? DecodeSegment(2495, 0, 0, 248);
	}

	public static string StringAt2496()
	{
		return CachedStrings[2496] ?? DecodeSegment(2496, 0, 0, 249);
	}

	public static string StringAt2497()
	{
		return CachedStrings[2497] ?? DecodeSegment(2497, 0, 0, 250);
	}

	public static string StringAt2498()
	{
		return CachedStrings[2498] ?? DecodeSegment(2498, 0, 0, 251);
	}

	public static string StringAt2499()
	{
		return CachedStrings[2499] ?? DecodeSegment(2499, 0, 0, 252);
	}

	public static string StringAt2500()
	{
		return CachedStrings[2500] ?? DecodeSegment(2500, 0, 0, 3);
	}

	public static string StringAt2501()
	{
		return CachedStrings[2501] ?? DecodeSegment(2501, 0, 0, 4);
	}

	public static string StringAt2502()
	{
		return CachedStrings[2502] ?? DecodeSegment(2502, 0, 0, 5);
	}

	public static string StringAt2503()
	{
		return CachedStrings[2503] ?? DecodeSegment(2503, 0, 0, 6);
	}

	public static string StringAt2504()
	{
		return CachedStrings[2504] ?? DecodeSegment(2504, 0, 0, 7);
	}

	public static string StringAt2505()
	{
		return CachedStrings[2505] ?? DecodeSegment(2505, 0, 0, 8);
	}

	public static string StringAt2519()
	{
		return CachedStrings[2519] ?? DecodeSegment(2519, 0, 0, 22);
	}

	public static string StringAt2520()
	{
		return CachedStrings[2520] ?? DecodeSegment(2520, 0, 0, 23);
	}

	public static string StringAt2521()
	{
		return CachedStrings[2521] ?? DecodeSegment(2521, 0, 0, 24);
	}

	public static string StringAt2522()
	{
		return CachedStrings[2522] ?? DecodeSegment(2522, 0, 0, 25);
	}

	public static string StringAt2523()
	{
		return CachedStrings[2523] ?? DecodeSegment(2523, 0, 0, 26);
	}

	public static string StringAt2524()
	{
		return CachedStrings[2524] ?? DecodeSegment(2524, 0, 0, 27);
	}

	public static string StringAt2525()
	{
		return CachedStrings[2525] ?? DecodeSegment(2525, 0, 0, 28);
	}

	public static string StringAt2526()
	{
		return CachedStrings[2526] ?? DecodeSegment(2526, 0, 0, 29);
	}

	public static string StringAt2527()
	{
		return CachedStrings[2527] ?? DecodeSegment(2527, 0, 0, 30);
	}

	public static string StringAt2531()
	{
		return CachedStrings[2531] ?? DecodeSegment(2531, 0, 0, 34);
	}

	public static string StringAt2532()
	{
		return CachedStrings[2532] ?? DecodeSegment(2532, 0, 0, 35);
	}

	public static string StringAt2533()
	{
		return CachedStrings[2533] ?? DecodeSegment(2533, 0, 0, 36);
	}

	public static string StringAt2534()
	{
		return CachedStrings[2534] ?? DecodeSegment(2534, 0, 0, 37);
	}

	public static string StringAt2535()
	{
		return CachedStrings[2535] ?? DecodeSegment(2535, 0, 0, 38);
	}

	public static string StringAt2536()
	{
		return CachedStrings[2536] ?? DecodeSegment(2536, 0, 0, 39);
	}

	public static string StringAt2537()
	{
		return CachedStrings[2537] ?? DecodeSegment(2537, 0, 0, 40);
	}

	public static string StringAt2538()
	{
		return CachedStrings[2538] ?? DecodeSegment(2538, 0, 0, 41);
	}

	public static string StringAt2539()
	{
		return CachedStrings[2539] ?? DecodeSegment(2539, 0, 0, 42);
	}

	public static string StringAt2540()
	{
		return CachedStrings[2540] ?? DecodeSegment(2540, 0, 0, 43);
	}

	public static string StringAt2541()
	{
		return CachedStrings[2541] ?? DecodeSegment(2541, 0, 0, 44);
	}

	public static string StringAt2542()
	{
		return CachedStrings[2542] ?? DecodeSegment(2542, 0, 0, 45);
	}

	public static string StringAt2543()
	{
		return CachedStrings[2543] ?? DecodeSegment(2543, 0, 0, 46);
	}

	public static string StringAt2544()
	{
		return CachedStrings[2544] ?? DecodeSegment(2544, 0, 0, 47);
	}

	public static string StringAt2545()
	{
		return CachedStrings[2545] ?? DecodeSegment(2545, 0, 0, 48);
	}

	public static string StringAt2546()
	{
		return CachedStrings[2546] ?? DecodeSegment(2546, 0, 0, 49);
	}

	public static string StringAt2547()
	{
		return CachedStrings[2547] ?? DecodeSegment(2547, 0, 0, 50);
	}

	public static string StringAt2548()
	{
		return CachedStrings[2548] ?? DecodeSegment(2548, 0, 0, 51);
	}

	public static string StringAt2549()
	{
		return CachedStrings[2549] ?? DecodeSegment(2549, 0, 0, 52);
	}

	public static string StringAt2550()
	{
		return CachedStrings[2550] ?? DecodeSegment(2550, 0, 0, 53);
	}

	public static string StringAt2551()
	{
		return CachedStrings[2551] ?? DecodeSegment(2551, 0, 0, 54);
	}

	public static string StringAt2552()
	{
		return CachedStrings[2552] ?? DecodeSegment(2552, 0, 0, 55);
	}

	public static string StringAt2553()
	{
		return CachedStrings[2553] ?? DecodeSegment(2553, 0, 0, 56);
	}

	public static string StringAt2554()
	{
		return CachedStrings[2554] ?? DecodeSegment(2554, 0, 0, 57);
	}

	public static string StringAt2555()
	{
		return CachedStrings[2555] ?? DecodeSegment(2555, 0, 0, 58);
	}

	public static string GetString2659()
	{
		return CachedStrings[2659] ?? DecodeSegment(2659, 0, 0, 162);
	}

	public static string GetString2660()
	{
		return CachedStrings[2660] ?? DecodeSegment(2660, 0, 0, 163);
	}

	public static string GetString2661()
	{
		return CachedStrings[2661] ?? DecodeSegment(2661, 0, 0, 164);
	}

	public static string GetString2662()
	{
		return CachedStrings[2662] ?? DecodeSegment(2662, 0, 0, 165);
	}

	public static string GetString2663()
	{
		return CachedStrings[2663] ?? DecodeSegment(2663, 0, 0, 166);
	}

	public static string GetString2664()
	{
		return CachedStrings[2664] ?? DecodeSegment(2664, 0, 0, 167);
	}

	public static string GetString2665()
	{
		return CachedStrings[2665] ?? DecodeSegment(2665, 0, 0, 168);
	}

	public static string GetString2680()
	{
		return CachedStrings[2680] ?? DecodeSegment(2680, 0, 0, 183);
	}

	public static string GetString2681()
	{
		return CachedStrings[2681] ?? DecodeSegment(2681, 0, 0, 184);
	}

	public static string GetString2682()
	{
		return CachedStrings[2682] ?? DecodeSegment(2682, 0, 0, 185);
	}

	public static string GetString2683()
	{
		return CachedStrings[2683] ?? DecodeSegment(2683, 0, 0, 186);
	}

	public static string GetString2684()
	{
		return CachedStrings[2684] ?? DecodeSegment(2684, 0, 0, 187);
	}

	public static string GetString2685()
	{
		return CachedStrings[2685] ?? DecodeSegment(2685, 0, 0, 188);
	}

	public static string GetString2686()
	{
		return CachedStrings[2686] ?? DecodeSegment(2686, 0, 0, 189);
	}

	public static string GetString2687()
	{
		return CachedStrings[2687] ?? DecodeSegment(2687, 0, 0, 190);
	}

	public static string GetString2688()
	{
		return CachedStrings[2688] ?? DecodeSegment(2688, 0, 0, 191);
	}

	public static string GetString2689()
	{
		return CachedStrings[2689] ?? DecodeSegment(2689, 0, 0, 192);
	}

	public static string GetString2690()
	{
		return CachedStrings[2690] ?? DecodeSegment(2690, 0, 0, 193);
	}

	public static string GetString2691()
	{
		return CachedStrings[2691] ?? DecodeSegment(2691, 0, 0, 194);
	}

	public static string GetString2692()
	{
		return CachedStrings[2692] ?? DecodeSegment(2692, 0, 0, 195);
	}

	public static string GetString2693()
	{
		return CachedStrings[2693] ?? DecodeSegment(2693, 0, 0, 196);
	}

	public static string GetString2694()
	{
		return CachedStrings[2694] ?? DecodeSegment(2694, 0, 0, 197);
	}

	public static string GetString2695()
	{
		return CachedStrings[2695] ?? DecodeSegment(2695, 0, 0, 198);
	}

	public static string GetString2696()
	{
		return CachedStrings[2696] ?? DecodeSegment(2696, 0, 0, 199);
	}

	public static string GetString2697()
	{
		return CachedStrings[2697] ?? DecodeSegment(2697, 0, 0, 200);
	}

	public static string GetString2698()
	{
		return CachedStrings[2698] ?? DecodeSegment(2698, 0, 0, 201);
	}

	public static string GetString2699()
	{
		return CachedStrings[2699] ?? DecodeSegment(2699, 0, 0, 202);
	}

	public static string GetString2700()
	{
		return CachedStrings[2700] ?? DecodeSegment(2700, 0, 0, 203);
	}

	public static string GetString2701()
	{
		return CachedStrings[2701] ?? DecodeSegment(2701, 0, 0, 204);
	}

	public static string GetString2702()
	{
		return CachedStrings[2702] ?? DecodeSegment(2702, 0, 0, 205);
	}

	public static string GetString2703()
	{
		return CachedStrings[2703] ?? DecodeSegment(2703, 0, 0, 206);
	}

	public static string GetString2704()
	{
		return CachedStrings[2704] ?? DecodeSegment(2704, 0, 0, 207);
	}

	public static string GetString2705()
	{
		return CachedStrings[2705] ?? DecodeSegment(2705, 0, 0, 208);
	}

	public static string GetString2706()
	{
		return CachedStrings[2706] ?? DecodeSegment(2706, 0, 0, 209);
	}

	public static string GetString2707()
	{
		return CachedStrings[2707] ?? DecodeSegment(2707, 0, 0, 210);
	}

	public static string GetString2708()
	{
		return CachedStrings[2708] ?? DecodeSegment(2708, 0, 0, 211);
	}

	public static string GetString2709()
	{
		return CachedStrings[2709] ?? DecodeSegment(2709, 0, 0, 212);
	}

	public static string GetString2710()
	{
		return CachedStrings[2710] ?? DecodeSegment(2710, 0, 0, 213);
	}

	public static string GetString2711()
	{
		return CachedStrings[2711] ?? DecodeSegment(2711, 0, 0, 214);
	}

	public static string GetString2712()
	{
		return CachedStrings[2712] ?? DecodeSegment(2712, 0, 0, 215);
	}

	public static string GetString2713()
	{
		return CachedStrings[2713] ?? DecodeSegment(2713, 0, 0, 216);
	}

	public static string GetString2714()
	{
		return CachedStrings[2714] ?? DecodeSegment(2714, 0, 0, 217);
	}

	public static string GetString2715()
	{
		return CachedStrings[2715] ?? DecodeSegment(2715, 0, 0, 218);
	}

	public static string GetString2716()
	{
		return CachedStrings[2716] ?? DecodeSegment(2716, 0, 0, 219);
	}

	public static string GetString2717()
	{
		return CachedStrings[2717] ?? DecodeSegment(2717, 0, 0, 220);
	}

	public static string GetString2718()
	{
		return CachedStrings[2718] ?? DecodeSegment(2718, 0, 0, 221);
	}

	public static string GetString2827()
	{
		return CachedStrings[2827] ?? DecodeSegment(2827, 0, 0, 80);
	}

	public static string StringAt2852()
	{
		return CachedStrings[2852] ?? DecodeSegment(2852, 0, 0, 105);
	}

	public static string StringAt2901()
	{
		return CachedStrings[2901] ?? DecodeSegment(2901, 0, 0, 154);
	}

	public static string StringAt3014()
	{
		return CachedStrings[3014] ?? DecodeSegment(3014, 0, 0, 17);
	}

	public static string LookupString3078()
	{
		return CachedStrings[3078] ?? DecodeSegment(3078, 0, 0, 81);
	}

	public static string LookupString3079()
	{
		return CachedStrings[3079] ?? DecodeSegment(3079, 0, 0, 82);
	}

	public static string LookupString3091()
	{
		return CachedStrings[3091] ?? DecodeSegment(3091, 0, 0, 94);
	}

	public static string LookupString3092()
	{
		return CachedStrings[3092] ?? DecodeSegment(3092, 0, 0, 95);
	}

	public static string LookupString3093()
	{
		return CachedStrings[3093] ?? DecodeSegment(3093, 0, 0, 96);
	}

	public static string LookupString3094()
	{
		return CachedStrings[3094] ?? DecodeSegment(3094, 0, 0, 97);
	}

	public static string LookupString3095()
	{
		return CachedStrings[3095] ?? DecodeSegment(3095, 0, 0, 98);
	}

	public static string LookupString3096()
	{
		return CachedStrings[3096] ?? DecodeSegment(3096, 0, 0, 99);
	}

	public static string LookupString3097()
	{
		return CachedStrings[3097] ?? DecodeSegment(3097, 0, 0, 100);
	}

	public static string LookupString3098()
	{
		return CachedStrings[3098] ?? DecodeSegment(3098, 0, 0, 101);
	}

	public static string LookupString3099()
	{
		return CachedStrings[3099] ?? DecodeSegment(3099, 0, 0, 102);
	}

	public static string LookupString3100()
	{
		return CachedStrings[3100] ?? DecodeSegment(3100, 0, 0, 103);
	}

	public static string LookupString3101()
	{
		return CachedStrings[3101] ?? DecodeSegment(3101, 0, 0, 104);
	}

	public static string LookupString3102()
	{
		return CachedStrings[3102] ?? DecodeSegment(3102, 0, 0, 105);
	}

	public static string LookupString3103()
	{
		return CachedStrings[3103] ?? DecodeSegment(3103, 0, 0, 106);
	}

	public static string LookupString3104()
	{
		return CachedStrings[3104] ?? DecodeSegment(3104, 0, 0, 107);
	}

	public static string LookupString3105()
	{
		return CachedStrings[3105] ?? DecodeSegment(3105, 0, 0, 108);
	}

	public static string LookupString3106()
	{
		return CachedStrings[3106] ?? DecodeSegment(3106, 0, 0, 109);
	}

	public static string LookupString3107()
	{
		return CachedStrings[3107] ?? DecodeSegment(3107, 0, 0, 110);
	}

	public static string LookupString3108()
	{
		return CachedStrings[3108] ?? DecodeSegment(3108, 0, 0, 111);
	}

	public static string LookupString3109()
	{
		return CachedStrings[3109] ?? DecodeSegment(3109, 0, 0, 112);
	}

	public static string LookupString3110()
	{
		return CachedStrings[3110] ?? DecodeSegment(3110, 0, 0, 113);
	}

	public static string LookupString3111()
	{
		return CachedStrings[3111] ?? DecodeSegment(3111, 0, 0, 114);
	}

	public static string LookupString3112()
	{
		return CachedStrings[3112] ?? DecodeSegment(3112, 0, 0, 115);
	}

	public static string LookupString3113()
	{
		return CachedStrings[3113] ?? DecodeSegment(3113, 0, 0, 116);
	}

	public static string LookupString3180()
	{
		return CachedStrings[3180] ?? DecodeSegment(3180, 0, 0, 183);
	}

	public static string LookupString3181()
	{
		return CachedStrings[3181] ?? DecodeSegment(3181, 0, 0, 184);
	}

	public static string LookupString3182()
	{
		return CachedStrings[3182] ?? DecodeSegment(3182, 0, 0, 185);
	}

	public static string LookupString3195()
	{
		return CachedStrings[3195] ?? DecodeSegment(3195, 0, 0, 198);
	}

	public static string LookupString3196()
	{
		return CachedStrings[3196] ?? DecodeSegment(3196, 0, 0, 199);
	}

	public static string LookupString3197()
	{
		return CachedStrings[3197] ?? DecodeSegment(3197, 0, 0, 200);
	}

	public static string LookupString3198()
	{
		return CachedStrings[3198] ?? DecodeSegment(3198, 0, 0, 201);
	}

	public static string LookupString3199()
	{
		return CachedStrings[3199] ?? DecodeSegment(3199, 0, 0, 202);
	}

	public static string LookupString3200()
	{
		return CachedStrings[3200] ?? DecodeSegment(3200, 0, 0, 203);
	}

	public static string LookupString3201()
	{
		return CachedStrings[3201] ?? DecodeSegment(3201, 0, 0, 204);
	}

	public static string LookupString3202()
	{
		return CachedStrings[3202] ?? DecodeSegment(3202, 0, 0, 205);
	}

	public static string LookupString3203()
	{
		return CachedStrings[3203] ?? DecodeSegment(3203, 0, 0, 206);
	}

	public static string LookupString3204()
	{
		return CachedStrings[3204] ?? DecodeSegment(3204, 0, 0, 207);
	}

	public static string LookupString3205()
	{
		return CachedStrings[3205] ?? DecodeSegment(3205, 0, 0, 208);
	}

	public static string LookupString3206()
	{
		return CachedStrings[3206] ?? DecodeSegment(3206, 0, 0, 209);
	}

	public static string LookupString3207()
	{
		return CachedStrings[3207] ?? DecodeSegment(3207, 0, 0, 210);
	}

	public static string LookupString3208()
	{
		return CachedStrings[3208] ?? DecodeSegment(3208, 0, 0, 211);
	}

	public static string LookupString3209()
	{
		return CachedStrings[3209] ?? DecodeSegment(3209, 0, 0, 212);
	}

	public static string LookupString3210()
	{
		return CachedStrings[3210] ?? DecodeSegment(3210, 0, 0, 213);
	}

	public static string LookupString3211()
	{
		return CachedStrings[3211] ?? DecodeSegment(3211, 0, 0, 214);
	}

	public static string LookupString3224()
	{
		return CachedStrings[3224] ?? DecodeSegment(3224, 0, 0, 227);
	}

	public static string LookupString3251()
	{
		return CachedStrings[3251] ?? DecodeSegment(3251, 0, 0, 4);
	}

	public static string LookupString3252()
	{
		return CachedStrings[3252] ?? DecodeSegment(3252, 0, 0, 5);
	}

	public static string LookupString3253()
	{
		return CachedStrings[3253] ?? DecodeSegment(3253, 0, 0, 6);
	}

	public static string LookupString3255()
	{
		return CachedStrings[3255] ?? DecodeSegment(3255, 0, 0, 8);
	}

	public static string LookupString3256()
	{
		return CachedStrings[3256] ?? DecodeSegment(3256, 0, 0, 9);
	}

	public static string LookupString3257()
	{
		return CachedStrings[3257] ?? DecodeSegment(3257, 0, 0, 10);
	}

	public static string LookupString3258()
	{
		return CachedStrings[3258] ?? DecodeSegment(3258, 0, 0, 11);
	}

	public static string LookupString3259()
	{
		return CachedStrings[3259] ?? DecodeSegment(3259, 0, 0, 12);
	}

	public static string LookupString3260()
	{
		return CachedStrings[3260] ?? DecodeSegment(3260, 0, 0, 13);
	}

	public static string LookupString3261()
	{
		return CachedStrings[3261] ?? DecodeSegment(3261, 0, 0, 14);
	}

	public static string LookupString3267()
	{
		return CachedStrings[3267] ?? DecodeSegment(3267, 0, 0, 20);
	}

	public static string LookupString3268()
	{
		return CachedStrings[3268] ?? DecodeSegment(3268, 0, 0, 21);
	}

	public static string LookupString3269()
	{
		return CachedStrings[3269] ?? DecodeSegment(3269, 0, 0, 22);
	}

	public static string LookupString3270()
	{
		return CachedStrings[3270] ?? DecodeSegment(3270, 0, 0, 23);
	}

	public static string LookupString3271()
	{
		return CachedStrings[3271] ?? DecodeSegment(3271, 0, 0, 24);
	}

	public static string LookupString3272()
	{
		return CachedStrings[3272] ?? DecodeSegment(3272, 0, 0, 25);
	}

	public static string LookupString3273()
	{
		return CachedStrings[3273] ?? DecodeSegment(3273, 0, 0, 26);
	}

	public static string LookupString3274()
	{
		return CachedStrings[3274] ?? DecodeSegment(3274, 0, 0, 27);
	}

	public static string LookupString3275()
	{
		return CachedStrings[3275] ?? DecodeSegment(3275, 0, 0, 28);
	}

	public static string LookupString3276()
	{
		return CachedStrings[3276] ?? DecodeSegment(3276, 0, 0, 29);
	}

	public static string CachedText3305()
	{
		return CachedStrings[3305] ?? DecodeSegment(3305, 0, 0, 58);
	}

	public static string CachedText3306()
	{
		return CachedStrings[3306] ?? DecodeSegment(3306, 0, 0, 59);
	}

	public static string CachedText3307()
	{
		return CachedStrings[3307] ?? DecodeSegment(3307, 0, 0, 60);
	}

	public static string CachedText3308()
	{
		return CachedStrings[3308] ?? DecodeSegment(3308, 0, 0, 61);
	}

	public static string CachedText3309()
	{
		return CachedStrings[3309] ?? DecodeSegment(3309, 0, 0, 62);
	}

	public static string CachedText3310()
	{
		return CachedStrings[3310] ?? DecodeSegment(3310, 0, 0, 63);
	}

	public static string CachedText3311()
	{
		return CachedStrings[3311] ?? DecodeSegment(3311, 0, 0, 64);
	}

	public static string CachedText3312()
	{
		return CachedStrings[3312] ?? DecodeSegment(3312, 0, 0, 65);
	}

	public static string CachedText3313()
	{
		return CachedStrings[3313] ?? DecodeSegment(3313, 0, 0, 66);
	}

	public static string CachedText3314()
	{
		return CachedStrings[3314] ?? DecodeSegment(3314, 0, 0, 67);
	}

	public static string CachedText3315()
	{
		return CachedStrings[3315] ?? DecodeSegment(3315, 0, 0, 68);
	}

	public static string CachedText3317()
	{
		return CachedStrings[3317] ?? DecodeSegment(3317, 0, 0, 70);
	}

	public static string CachedText3318()
	{
		return CachedStrings[3318] ?? DecodeSegment(3318, 0, 0, 71);
	}

	public static string CachedText3319()
	{
		return CachedStrings[3319] ?? DecodeSegment(3319, 0, 0, 72);
	}

	public static string CachedText3320()
	{
		return CachedStrings[3320] ?? DecodeSegment(3320, 0, 0, 73);
	}

	public static string CachedText3321()
	{
		return CachedStrings[3321] ?? DecodeSegment(3321, 0, 0, 74);
	}

	public static string CachedText3369()
	{
		return CachedStrings[3369] ?? DecodeSegment(3369, 0, 0, 122);
	}

	public static string CachedText3370()
	{
		return CachedStrings[3370] ?? DecodeSegment(3370, 0, 0, 123);
	}

	public static string CachedText3371()
	{
		return CachedStrings[3371] ?? DecodeSegment(3371, 0, 0, 124);
	}

	public static string CachedText3372()
	{
		return CachedStrings[3372] ?? DecodeSegment(3372, 0, 0, 125);
	}

	public static string CachedText3373()
	{
		return CachedStrings[3373] ?? DecodeSegment(3373, 0, 0, 126);
	}

	public static string CachedText3374()
	{
		return CachedStrings[3374] ?? DecodeSegment(3374, 0, 0, 127);
	}

	public static string CachedText3375()
	{
		return CachedStrings[3375] ?? DecodeSegment(3375, 0, 0, 128);
	}

	public static string CachedText3376()
	{
		return CachedStrings[3376] ?? DecodeSegment(3376, 0, 0, 129);
	}

	public static string CachedText3377()
	{
		return CachedStrings[3377] ?? DecodeSegment(3377, 0, 0, 130);
	}

	public static string CachedText3498()
	{
		return CachedStrings[3498] ?? DecodeSegment(3498, 0, 0, 251);
	}

	public static string CachedText3499()
	{
		return CachedStrings[3499] ?? DecodeSegment(3499, 0, 0, 252);
	}

	public static string CachedText3500()
	{
		return CachedStrings[3500] ?? DecodeSegment(3500, 0, 0, 3);
	}

	public static string CachedText3501()
	{
		return CachedStrings[3501] ?? DecodeSegment(3501, 0, 0, 4);
	}

	public static string CachedText3502()
	{
		return CachedStrings[3502] ?? DecodeSegment(3502, 0, 0, 5);
	}

	public static string CachedText3503()
	{
		return CachedStrings[3503] ?? DecodeSegment(3503, 0, 0, 6);
	}

	public static string CachedText3504()
	{
		return CachedStrings[3504] ?? DecodeSegment(3504, 0, 0, 7);
	}

	public static string CachedText3505()
	{
		return CachedStrings[3505] ?? DecodeSegment(3505, 0, 0, 8);
	}

	public static string CachedText3506()
	{
		return CachedStrings[3506] ?? DecodeSegment(3506, 0, 0, 9);
	}

	public static string CachedText3507()
	{
		return CachedStrings[3507] ?? DecodeSegment(3507, 0, 0, 10);
	}

	public static string CachedText3508()
	{
		return CachedStrings[3508] ?? DecodeSegment(3508, 0, 0, 11);
	}

	public static string CachedText3509()
	{
		return CachedStrings[3509] ?? DecodeSegment(3509, 0, 0, 12);
	}

	public static string CachedText3510()
	{
		return CachedStrings[3510] ?? DecodeSegment(3510, 0, 0, 13);
	}

	public static string CachedText3511()
	{
		return CachedStrings[3511] ?? DecodeSegment(3511, 0, 0, 14);
	}

	public static string CachedText3512()
	{
		return CachedStrings[3512] ?? DecodeSegment(3512, 0, 0, 15);
	}

	public static string CachedText3513()
	{
		return CachedStrings[3513] ?? DecodeSegment(3513, 0, 0, 16);
	}

	public static string CachedText3514()
	{
		return CachedStrings[3514] ?? DecodeSegment(3514, 0, 0, 17);
	}

	public static string CachedText3515()
	{
		return CachedStrings[3515] ?? DecodeSegment(3515, 0, 0, 18);
	}

	public static string CachedText3516()
	{
		return CachedStrings[3516] ?? DecodeSegment(3516, 0, 0, 19);
	}

	public static string CachedText3517()
	{
		return CachedStrings[3517] ?? DecodeSegment(3517, 0, 0, 20);
	}

	public static string CachedText3518()
	{
		return CachedStrings[3518] ?? DecodeSegment(3518, 0, 0, 21);
	}

	public static string CachedText3519()
	{
		return CachedStrings[3519] ?? DecodeSegment(3519, 0, 0, 22);
	}

	public static string CachedText3520()
	{
		return CachedStrings[3520] ?? DecodeSegment(3520, 0, 0, 23);
	}

	public static string CachedText3521()
	{
		return CachedStrings[3521] ?? DecodeSegment(3521, 0, 0, 24);
	}

	public static string CachedText3522()
	{
		return CachedStrings[3522] ?? DecodeSegment(3522, 0, 0, 25);
	}

	public static string CachedText3523()
	{
		return CachedStrings[3523] ?? DecodeSegment(3523, 0, 0, 26);
	}

	public static string CachedText3524()
	{
		return CachedStrings[3524] ?? DecodeSegment(3524, 0, 0, 27);
	}

	public static string CachedText3525()
	{
		return CachedStrings[3525] ?? DecodeSegment(3525, 0, 0, 28);
	}

	public static string GetString3763()
	{
		return CachedStrings[3763] ?? DecodeSegment(3763, 0, 0, 16);
	}

	public static string GetString3764()
	{
		return CachedStrings[3764] ?? DecodeSegment(3764, 0, 0, 17);
	}

	public static string GetString3765()
	{
		return CachedStrings[3765] ?? DecodeSegment(3765, 0, 0, 18);
	}

	public static string GetString3766()
	{
		return CachedStrings[3766] ?? DecodeSegment(3766, 0, 0, 19);
	}

	public static string GetString3767()
	{
		return CachedStrings[3767] ?? DecodeSegment(3767, 0, 0, 20);
	}

	public static string GetString3768()
	{
		return CachedStrings[3768] ?? DecodeSegment(3768, 0, 0, 21);
	}

	public static string GetString3769()
	{
		return CachedStrings[3769] ?? DecodeSegment(3769, 0, 0, 22);
	}

	public static string GetString3770()
	{
		return CachedStrings[3770] ?? DecodeSegment(3770, 0, 0, 23);
	}

	public static string GetString3771()
	{
		return CachedStrings[3771] ?? DecodeSegment(3771, 0, 0, 24);
	}

	public static string GetString3772()
	{
		return CachedStrings[3772] ?? DecodeSegment(3772, 0, 0, 25);
	}

	public static string GetString3773()
	{
		return CachedStrings[3773] ?? DecodeSegment(3773, 0, 0, 26);
	}

	public static string GetString3774()
	{
		return CachedStrings[3774] ?? DecodeSegment(3774, 0, 0, 27);
	}

	public static string GetString3775()
	{
		return CachedStrings[3775] ?? DecodeSegment(3775, 0, 0, 28);
	}

	public static string GetString3776()
	{
		return CachedStrings[3776] ?? DecodeSegment(3776, 0, 0, 29);
	}

	public static string GetString3777()
	{
		return CachedStrings[3777] ?? DecodeSegment(3777, 0, 0, 30);
	}

	public static string GetString3778()
	{
		return CachedStrings[3778] ?? DecodeSegment(3778, 0, 0, 31);
	}

	public static string GetString3779()
	{
		return CachedStrings[3779] ?? DecodeSegment(3779, 0, 0, 32);
	}

	public static string GetString3780()
	{
		return CachedStrings[3780] ?? DecodeSegment(3780, 0, 0, 33);
	}

	public static string GetString3781()
	{
		return CachedStrings[3781] ?? DecodeSegment(3781, 0, 0, 34);
	}

	public static string GetString3782()
	{
		return CachedStrings[3782] ?? DecodeSegment(3782, 0, 0, 35);
	}

	public static string GetString3783()
	{
		return CachedStrings[3783] ?? DecodeSegment(3783, 0, 0, 36);
	}

	public static string GetString3784()
	{
		return CachedStrings[3784] ?? DecodeSegment(3784, 0, 0, 37);
	}

	public static string GetString3785()
	{
		return CachedStrings[3785] ?? DecodeSegment(3785, 0, 0, 38);
	}

	public static string GetString3786()
	{
		return CachedStrings[3786] ?? DecodeSegment(3786, 0, 0, 39);
	}

	public static string GetString3787()
	{
		return CachedStrings[3787] ?? DecodeSegment(3787, 0, 0, 40);
	}

	public static string GetString3788()
	{
		return CachedStrings[3788] ?? DecodeSegment(3788, 0, 0, 41);
	}

	public static string GetString3789()
	{
		return CachedStrings[3789] ?? DecodeSegment(3789, 0, 0, 42);
	}

	public static string GetString3790()
	{
		return CachedStrings[3790] ?? DecodeSegment(3790, 0, 0, 43);
	}

	public static string GetString3791()
	{
		return CachedStrings[3791] ?? DecodeSegment(3791, 0, 0, 44);
	}

	public static string GetString3792()
	{
		return CachedStrings[3792] ?? DecodeSegment(3792, 0, 0, 45);
	}

	public static string GetString3793()
	{
		return CachedStrings[3793] ?? DecodeSegment(3793, 0, 0, 46);
	}

	public static string GetString3794()
	{
		return CachedStrings[3794] ?? DecodeSegment(3794, 0, 0, 47);
	}

	public static string GetString3795()
	{
		return CachedStrings[3795] ?? DecodeSegment(3795, 0, 0, 48);
	}

	public static string GetString3796()
	{
		return CachedStrings[3796] ?? DecodeSegment(3796, 0, 0, 49);
	}

	public static string GetString3797()
	{
		return CachedStrings[3797] ?? DecodeSegment(3797, 0, 0, 50);
	}

	public static string GetString3798()
	{
		return CachedStrings[3798] ?? DecodeSegment(3798, 0, 0, 51);
	}

	public static string GetString3799()
	{
		return CachedStrings[3799] ?? DecodeSegment(3799, 0, 0, 52);
	}

	public static string GetString3800()
	{
		return CachedStrings[3800] ?? DecodeSegment(3800, 0, 0, 53);
	}

	public static string GetString3801()
	{
		return CachedStrings[3801] ?? DecodeSegment(3801, 0, 0, 54);
	}

	public static string GetString3802()
	{
		return CachedStrings[3802] ?? DecodeSegment(3802, 0, 0, 55);
	}

	public static string GetString3803()
	{
		return CachedStrings[3803] ?? DecodeSegment(3803, 0, 0, 56);
	}

	public static string GetString3804()
	{
		return CachedStrings[3804] ?? DecodeSegment(3804, 0, 0, 57);
	}

	public static string GetString3805()
	{
		return CachedStrings[3805] ?? DecodeSegment(3805, 0, 0, 58);
	}

	public static string GetString3806()
	{
		return CachedStrings[3806] ?? DecodeSegment(3806, 0, 0, 59);
	}

	public static string GetString3807()
	{
		return CachedStrings[3807] ?? DecodeSegment(3807, 0, 0, 60);
	}

	public static string GetString3808()
	{
		return CachedStrings[3808] ?? DecodeSegment(3808, 0, 0, 61);
	}

	public static string GetString3809()
	{
		return CachedStrings[3809] ?? DecodeSegment(3809, 0, 0, 62);
	}

	public static string GetString3810()
	{
		return CachedStrings[3810] ?? DecodeSegment(3810, 0, 0, 63);
	}

	public static string GetString3811()
	{
		return CachedStrings[3811] ?? DecodeSegment(3811, 0, 0, 64);
	}

	public static string GetString3812()
	{
		return CachedStrings[3812] ?? DecodeSegment(3812, 0, 0, 65);
	}

	public static string GetString3813()
	{
		return CachedStrings[3813] ?? DecodeSegment(3813, 0, 0, 66);
	}

	public static string GetString3814()
	{
		return CachedStrings[3814] ?? DecodeSegment(3814, 0, 0, 67);
	}

	public static string GetString3815()
	{
		return CachedStrings[3815] ?? DecodeSegment(3815, 0, 0, 68);
	}

	public static string GetString3816()
	{
		return CachedStrings[3816] ?? DecodeSegment(3816, 0, 0, 69);
	}

	public static string GetString3817()
	{
		return CachedStrings[3817] ?? DecodeSegment(3817, 0, 0, 70);
	}

	public static string GetString3818()
	{
		return CachedStrings[3818] ?? DecodeSegment(3818, 0, 0, 71);
	}

	public static string GetString3819()
	{
		return CachedStrings[3819] ?? DecodeSegment(3819, 0, 0, 72);
	}

	public static string GetString3820()
	{
		return CachedStrings[3820] ?? DecodeSegment(3820, 0, 0, 73);
	}

	public static string GetString3821()
	{
		return CachedStrings[3821] ?? DecodeSegment(3821, 0, 0, 74);
	}

	public static string GetString3822()
	{
		return CachedStrings[3822] ?? DecodeSegment(3822, 0, 0, 75);
	}

	public static string GetString3823()
	{
		return CachedStrings[3823] ?? DecodeSegment(3823, 0, 0, 76);
	}

	public static string GetString3824()
	{
		return CachedStrings[3824] ?? DecodeSegment(3824, 0, 0, 77);
	}

	public static string GetString3825()
	{
		return CachedStrings[3825] ?? DecodeSegment(3825, 0, 0, 78);
	}

	public static string GetString3826()
	{
		return CachedStrings[3826] ?? DecodeSegment(3826, 0, 0, 79);
	}

	public static string GetString3827()
	{
		return CachedStrings[3827] ?? DecodeSegment(3827, 0, 0, 80);
	}

	public static string GetString3828()
	{
		return CachedStrings[3828] ?? DecodeSegment(3828, 0, 0, 81);
	}

	public static string GetString3829()
	{
		return CachedStrings[3829] ?? DecodeSegment(3829, 0, 0, 82);
	}

	public static string GetString3830()
	{
		return CachedStrings[3830] ?? DecodeSegment(3830, 0, 0, 83);
	}

	public static string GetString3831()
	{
		return CachedStrings[3831] ?? DecodeSegment(3831, 0, 0, 84);
	}

	public static string GetString3832()
	{
		return CachedStrings[3832] ?? DecodeSegment(3832, 0, 0, 85);
	}

	public static string GetString3833()
	{
		return CachedStrings[3833] ?? DecodeSegment(3833, 0, 0, 86);
	}

	public static string GetString3834()
	{
		return CachedStrings[3834] ?? DecodeSegment(3834, 0, 0, 87);
	}

	public static string GetString3835()
	{
		return CachedStrings[3835] ?? DecodeSegment(3835, 0, 0, 88);
	}

	public static string GetString3836()
	{
		return CachedStrings[3836] ?? DecodeSegment(3836, 0, 0, 89);
	}

	public static string GetString3837()
	{
		return CachedStrings[3837] ?? DecodeSegment(3837, 0, 0, 90);
	}

	public static string GetString3838()
	{
		return CachedStrings[3838] ?? DecodeSegment(3838, 0, 0, 91);
	}

	public static string GetString3839()
	{
		return CachedStrings[3839] ?? DecodeSegment(3839, 0, 0, 92);
	}

	public static string GetString3840()
	{
		return CachedStrings[3840] ?? DecodeSegment(3840, 0, 0, 93);
	}

	public static string GetString3841()
	{
		return CachedStrings[3841] ?? DecodeSegment(3841, 0, 0, 94);
	}

	public static string GetString3842()
	{
		return CachedStrings[3842] ?? DecodeSegment(3842, 0, 0, 95);
	}

	public static string GetString3843()
	{
		return CachedStrings[3843] ?? DecodeSegment(3843, 0, 0, 96);
	}

	public static string GetString3844()
	{
		return CachedStrings[3844] ?? DecodeSegment(3844, 0, 0, 97);
	}

	public static string GetString3845()
	{
		return CachedStrings[3845] ?? DecodeSegment(3845, 0, 0, 98);
	}

	public static string GetString3846()
	{
		return CachedStrings[3846] ?? DecodeSegment(3846, 0, 0, 99);
	}

	public static string GetString3847()
	{
		return CachedStrings[3847] ?? DecodeSegment(3847, 0, 0, 100);
	}

	public static string GetString3848()
	{
		return CachedStrings[3848] ?? DecodeSegment(3848, 0, 0, 101);
	}

	public static string GetString3849()
	{
		return CachedStrings[3849] ?? DecodeSegment(3849, 0, 0, 102);
	}

	public static string GetString3850()
	{
		return CachedStrings[3850] ?? DecodeSegment(3850, 0, 0, 103);
	}

	public static string GetString3851()
	{
		return CachedStrings[3851] ?? DecodeSegment(3851, 0, 0, 104);
	}

	public static string GetString3852()
	{
		return CachedStrings[3852] ?? DecodeSegment(3852, 0, 0, 105);
	}

	public static string GetString3853()
	{
		return CachedStrings[3853] ?? DecodeSegment(3853, 0, 0, 106);
	}

	public static string GetString3854()
	{
		return CachedStrings[3854] ?? DecodeSegment(3854, 0, 0, 107);
	}

	public static string GetString3855()
	{
		return CachedStrings[3855] ?? DecodeSegment(3855, 0, 0, 108);
	}

	public static string GetString3856()
	{
		return CachedStrings[3856] ?? DecodeSegment(3856, 0, 0, 109);
	}

	public static string GetString3857()
	{
		return CachedStrings[3857] ?? DecodeSegment(3857, 0, 0, 110);
	}

	public static string GetString3858()
	{
		return CachedStrings[3858] ?? DecodeSegment(3858, 0, 0, 111);
	}

	public static string GetString3859()
	{
		return CachedStrings[3859] ?? DecodeSegment(3859, 0, 0, 112);
	}

	public static string GetString3860()
	{
		return CachedStrings[3860] ?? DecodeSegment(3860, 0, 0, 113);
	}

	public static string GetString3861()
	{
		return CachedStrings[3861] ?? DecodeSegment(3861, 0, 0, 114);
	}

	public static string GetString3862()
	{
		return CachedStrings[3862] ?? DecodeSegment(3862, 0, 0, 115);
	}

	public static string GetString3863()
	{
		return CachedStrings[3863] ?? DecodeSegment(3863, 0, 0, 116);
	}

	public static string GetString3864()
	{
		return CachedStrings[3864] ?? DecodeSegment(3864, 0, 0, 117);
	}

	public static string GetString3865()
	{
		return CachedStrings[3865] ?? DecodeSegment(3865, 0, 0, 118);
	}

	public static string GetString3866()
	{
		return CachedStrings[3866] ?? DecodeSegment(3866, 0, 0, 119);
	}

	public static string GetString3867()
	{
		return CachedStrings[3867] ?? DecodeSegment(3867, 0, 0, 120);
	}

	public static string GetString3868()
	{
		return CachedStrings[3868] ?? DecodeSegment(3868, 0, 0, 121);
	}

	public static string GetString3869()
	{
		return CachedStrings[3869] ?? DecodeSegment(3869, 0, 0, 122);
	}

	public static string GetString3870()
	{
		return CachedStrings[3870] ?? DecodeSegment(3870, 0, 0, 123);
	}

	public static string GetString3871()
	{
		return CachedStrings[3871] ?? DecodeSegment(3871, 0, 0, 124);
	}

	public static string GetString3872()
	{
		return CachedStrings[3872] ?? DecodeSegment(3872, 0, 0, 125);
	}

	public static string GetString3873()
	{
		return CachedStrings[3873] ?? DecodeSegment(3873, 0, 0, 126);
	}

	public static string GetString3874()
	{
		return CachedStrings[3874] ?? DecodeSegment(3874, 0, 0, 127);
	}

	public static string GetString3875()
	{
		return CachedStrings[3875] ?? DecodeSegment(3875, 0, 0, 128);
	}

	public static string GetString3876()
	{
		return CachedStrings[3876] ?? DecodeSegment(3876, 0, 0, 129);
	}

	public static string GetString3877()
	{
		return CachedStrings[3877] ?? DecodeSegment(3877, 0, 0, 130);
	}

	public static string GetString3878()
	{
		return CachedStrings[3878] ?? DecodeSegment(3878, 0, 0, 131);
	}

	public static string GetString3879()
	{
		return CachedStrings[3879] ?? DecodeSegment(3879, 0, 0, 132);
	}

	public static string GetString3880()
	{
		return CachedStrings[3880] ?? DecodeSegment(3880, 0, 0, 133);
	}

	public static string GetString3881()
	{
		return CachedStrings[3881] ?? DecodeSegment(3881, 0, 0, 134);
	}

	public static string GetString3882()
	{
		return CachedStrings[3882] ?? DecodeSegment(3882, 0, 0, 135);
	}

	public static string GetString3883()
	{
		return CachedStrings[3883] ?? DecodeSegment(3883, 0, 0, 136);
	}

	public static string GetString3884()
	{
		return CachedStrings[3884] ?? DecodeSegment(3884, 0, 0, 137);
	}

	public static string GetString3885()
	{
		return CachedStrings[3885] ?? DecodeSegment(3885, 0, 0, 138);
	}

	public static string GetString3886()
	{
		return CachedStrings[3886] ?? DecodeSegment(3886, 0, 0, 139);
	}

	public static string GetString3887()
	{
		return CachedStrings[3887] ?? DecodeSegment(3887, 0, 0, 140);
	}

	public static string GetString3888()
	{
		return CachedStrings[3888] ?? DecodeSegment(3888, 0, 0, 141);
	}

	public static string GetString3889()
	{
		return CachedStrings[3889] ?? DecodeSegment(3889, 0, 0, 142);
	}

	public static string GetString3890()
	{
		return CachedStrings[3890] ?? DecodeSegment(3890, 0, 0, 143);
	}

	public static string GetString3891()
	{
		return CachedStrings[3891] ?? DecodeSegment(3891, 0, 0, 144);
	}

	public static string GetString3892()
	{
		return CachedStrings[3892] ?? DecodeSegment(3892, 0, 0, 145);
	}

	public static string GetString3893()
	{
		return CachedStrings[3893] ?? DecodeSegment(3893, 0, 0, 146);
	}

	public static string GetString3894()
	{
		return CachedStrings[3894] ?? DecodeSegment(3894, 0, 0, 147);
	}

	public static string GetString3895()
	{
		return CachedStrings[3895] ?? DecodeSegment(3895, 0, 0, 148);
	}

	public static string GetString3896()
	{
		return CachedStrings[3896] ?? DecodeSegment(3896, 0, 0, 149);
	}

	public static string GetString3897()
	{
		return CachedStrings[3897] ?? DecodeSegment(3897, 0, 0, 150);
	}

	public static string GetString3898()
	{
		return CachedStrings[3898] ?? DecodeSegment(3898, 0, 0, 151);
	}

	public static string GetString3899()
	{
		return CachedStrings[3899] ?? DecodeSegment(3899, 0, 0, 152);
	}

	public static string GetString3900()
	{
		return CachedStrings[3900] ?? DecodeSegment(3900, 0, 0, 153);
	}

	public static string GetString3901()
	{
		return CachedStrings[3901] ?? DecodeSegment(3901, 0, 0, 154);
	}

	public static string GetString3902()
	{
		return CachedStrings[3902] ?? DecodeSegment(3902, 0, 0, 155);
	}

	public static string GetString3903()
	{
		return CachedStrings[3903] ?? DecodeSegment(3903, 0, 0, 156);
	}

	public static string GetString3904()
	{
		return CachedStrings[3904] ?? DecodeSegment(3904, 0, 0, 157);
	}

	public static string GetString3905()
	{
		return CachedStrings[3905] ?? DecodeSegment(3905, 0, 0, 158);
	}

	public static string GetString3906()
	{
		return CachedStrings[3906] ?? DecodeSegment(3906, 0, 0, 159);
	}

	public static string GetString3907()
	{
		return CachedStrings[3907] ?? DecodeSegment(3907, 0, 0, 160);
	}

	public static string GetString3908()
	{
		return CachedStrings[3908] ?? DecodeSegment(3908, 0, 0, 161);
	}

	public static string GetString3909()
	{
		return CachedStrings[3909] ?? DecodeSegment(3909, 0, 0, 162);
	}

	public static string GetString3910()
	{
		return CachedStrings[3910] ?? DecodeSegment(3910, 0, 0, 163);
	}

	public static string GetString3911()
	{
		return CachedStrings[3911] ?? DecodeSegment(3911, 0, 0, 164);
	}

	public static string GetString3912()
	{
		return CachedStrings[3912] ?? DecodeSegment(3912, 0, 0, 165);
	}

	public static string GetString3913()
	{
		return CachedStrings[3913] ?? DecodeSegment(3913, 0, 0, 166);
	}

	public static string GetString3914()
	{
		return CachedStrings[3914] ?? DecodeSegment(3914, 0, 0, 167);
	}

	public static string GetString3915()
	{
		return CachedStrings[3915] ?? DecodeSegment(3915, 0, 0, 168);
	}

	public static string GetString3916()
	{
		return CachedStrings[3916] ?? DecodeSegment(3916, 0, 0, 169);
	}

	public static string GetString3917()
	{
		return CachedStrings[3917] ?? DecodeSegment(3917, 0, 0, 170);
	}

	public static string GetString3918()
	{
		return CachedStrings[3918] ?? DecodeSegment(3918, 0, 0, 171);
	}

	public static string GetString3919()
	{
		return CachedStrings[3919] ?? DecodeSegment(3919, 0, 0, 172);
	}

	public static string GetString3920()
	{
		return CachedStrings[3920] ?? DecodeSegment(3920, 0, 0, 173);
	}

	public static string GetString3921()
	{
		return CachedStrings[3921] ?? DecodeSegment(3921, 0, 0, 174);
	}

	public static string GetString3922()
	{
		return CachedStrings[3922] ?? DecodeSegment(3922, 0, 0, 175);
	}

	public static string GetString3923()
	{
		return CachedStrings[3923] ?? DecodeSegment(3923, 0, 0, 176);
	}

	public static string GetString3924()
	{
		return CachedStrings[3924] ?? DecodeSegment(3924, 0, 0, 177);
	}

	public static string GetString3925()
	{
		return CachedStrings[3925] ?? DecodeSegment(3925, 0, 0, 178);
	}

	public static string GetString3926()
	{
		return CachedStrings[3926] ?? DecodeSegment(3926, 0, 0, 179);
	}

	public static string GetString3927()
	{
		return CachedStrings[3927] ?? DecodeSegment(3927, 0, 0, 180);
	}

	public static string GetString3928()
	{
		return CachedStrings[3928] ?? DecodeSegment(3928, 0, 0, 181);
	}

	public static string GetString3929()
	{
		return CachedStrings[3929] ?? DecodeSegment(3929, 0, 0, 182);
	}

	public static string GetString3930()
	{
		return CachedStrings[3930] ?? DecodeSegment(3930, 0, 0, 183);
	}

	public static string GetString3931()
	{
		return CachedStrings[3931] ?? DecodeSegment(3931, 0, 0, 184);
	}

	public static string GetString3932()
	{
		return CachedStrings[3932] ?? DecodeSegment(3932, 0, 0, 185);
	}

	public static string GetString3933()
	{
		return CachedStrings[3933] ?? DecodeSegment(3933, 0, 0, 186);
	}

	public static string GetString3934()
	{
		return CachedStrings[3934] ?? DecodeSegment(3934, 0, 0, 187);
	}

	public static string GetString3935()
	{
		return CachedStrings[3935] ?? DecodeSegment(3935, 0, 0, 188);
	}

	public static string GetString3936()
	{
		return CachedStrings[3936] ?? DecodeSegment(3936, 0, 0, 189);
	}

	public static string GetString3937()
	{
		return CachedStrings[3937] ?? DecodeSegment(3937, 0, 0, 190);
	}

	public static string GetString3938()
	{
		return CachedStrings[3938] ?? DecodeSegment(3938, 0, 0, 191);
	}

	public static string GetString3939()
	{
		return CachedStrings[3939] ?? DecodeSegment(3939, 0, 0, 192);
	}

	public static string GetString3940()
	{
		return CachedStrings[3940] ?? DecodeSegment(3940, 0, 0, 193);
	}

	public static string GetString3941()
	{
		return CachedStrings[3941] ?? DecodeSegment(3941, 0, 0, 194);
	}

	public static string GetString3942()
	{
		return CachedStrings[3942] ?? DecodeSegment(3942, 0, 0, 195);
	}

	public static string GetString3943()
	{
		return CachedStrings[3943] ?? DecodeSegment(3943, 0, 0, 196);
	}

	public static string GetString3944()
	{
		return CachedStrings[3944] ?? DecodeSegment(3944, 0, 0, 197);
	}

	public static string GetString3945()
	{
		return CachedStrings[3945] ?? DecodeSegment(3945, 0, 0, 198);
	}

	public static string GetString3946()
	{
		return CachedStrings[3946] ?? DecodeSegment(3946, 0, 0, 199);
	}

	public static string GetString3947()
	{
		return CachedStrings[3947] ?? DecodeSegment(3947, 0, 0, 200);
	}

	public static string GetString3948()
	{
		return CachedStrings[3948] ?? DecodeSegment(3948, 0, 0, 201);
	}

	public static string GetString3949()
	{
		return CachedStrings[3949] ?? DecodeSegment(3949, 0, 0, 202);
	}

	public static string GetString3950()
	{
		return CachedStrings[3950] ?? DecodeSegment(3950, 0, 0, 203);
	}

	public static string GetString3951()
	{
		return CachedStrings[3951] ?? DecodeSegment(3951, 0, 0, 204);
	}

	public static string GetString3952()
	{
		return CachedStrings[3952] ?? DecodeSegment(3952, 0, 0, 205);
	}

	public static string GetString3953()
	{
		return CachedStrings[3953] ?? DecodeSegment(3953, 0, 0, 206);
	}

	public static string CachedString4171()
	{
		return CachedStrings[4171] ?? DecodeSegment(4171, 0, 0, 174);
	}

	public static string CachedString4172()
	{
		return CachedStrings[4172] ?? DecodeSegment(4172, 0, 0, 175);
	}

	public static string CachedString4173()
	{
		return CachedStrings[4173] ?? DecodeSegment(4173, 0, 0, 176);
	}

	public static string CachedString4174()
	{
		return CachedStrings[4174] ?? DecodeSegment(4174, 0, 0, 177);
	}

	public static string CachedString4175()
	{
		return CachedStrings[4175] ?? DecodeSegment(4175, 0, 0, 178);
	}

	public static string CachedString4176()
	{
		return CachedStrings[4176] ?? DecodeSegment(4176, 0, 0, 179);
	}

	public static string CachedString4203()
	{
		return CachedStrings[4203] ?? DecodeSegment(4203, 0, 0, 206);
	}

	public static string CachedString4204()
	{
		return CachedStrings[4204] ?? DecodeSegment(4204, 0, 0, 207);
	}

	public static string CachedString4205()
	{
		return CachedStrings[4205] ?? DecodeSegment(4205, 0, 0, 208);
	}

	public static string CachedString4206()
	{
		return CachedStrings[4206] ?? DecodeSegment(4206, 0, 0, 209);
	}

	public static string CachedString4207()
	{
		return CachedStrings[4207] ?? DecodeSegment(4207, 0, 0, 210);
	}

	public static string CachedString4208()
	{
		return CachedStrings[4208] ?? DecodeSegment(4208, 0, 0, 211);
	}

	public static string CachedString4209()
	{
		return CachedStrings[4209] ?? DecodeSegment(4209, 0, 0, 212);
	}

	public static string CachedString4210()
	{
		return CachedStrings[4210] ?? DecodeSegment(4210, 0, 0, 213);
	}

	public static string CachedString4211()
	{
		return CachedStrings[4211] ?? DecodeSegment(4211, 0, 0, 214);
	}

	public static string CachedString4212()
	{
		return CachedStrings[4212] ?? DecodeSegment(4212, 0, 0, 215);
	}

	public static string CachedString4213()
	{
		return CachedStrings[4213] ?? DecodeSegment(4213, 0, 0, 216);
	}

	public static string CachedString4214()
	{
		return CachedStrings[4214] ?? DecodeSegment(4214, 0, 0, 217);
	}

	public static string CachedString4215()
	{
		return CachedStrings[4215] ?? DecodeSegment(4215, 0, 0, 218);
	}

	public static string CachedString4216()
	{
		return CachedStrings[4216] ?? DecodeSegment(4216, 0, 0, 219);
	}

	public static string CachedString4217()
	{
		return CachedStrings[4217] ?? DecodeSegment(4217, 0, 0, 220);
	}

	public static string CachedString4218()
	{
		return CachedStrings[4218] ?? DecodeSegment(4218, 0, 0, 221);
	}

	public static string CachedString4219()
	{
		return CachedStrings[4219] ?? DecodeSegment(4219, 0, 0, 222);
	}

	public static string CachedString4220()
	{
		return CachedStrings[4220] ?? DecodeSegment(4220, 0, 0, 223);
	}

	public static string CachedString4221()
	{
		return CachedStrings[4221] ?? DecodeSegment(4221, 0, 0, 224);
	}

	public static string CachedString4222()
	{
		return CachedStrings[4222] ?? DecodeSegment(4222, 0, 0, 225);
	}

	public static string CachedString4223()
	{
		return CachedStrings[4223] ?? DecodeSegment(4223, 0, 0, 226);
	}

	public static string CachedString4224()
	{
		return CachedStrings[4224] ?? DecodeSegment(4224, 0, 0, 227);
	}

	public static string CachedString4225()
	{
		return CachedStrings[4225] ?? DecodeSegment(4225, 0, 0, 228);
	}

	public static string CachedString4226()
	{
		return CachedStrings[4226] ?? DecodeSegment(4226, 0, 0, 229);
	}

	public static string CachedString4227()
	{
		return CachedStrings[4227] ?? DecodeSegment(4227, 0, 0, 230);
	}

	public static string GetCachedString4228()
	{
		return CachedStrings[4228] ?? DecodeSegment(4228, 0, 0, 231);
	}

	public static string GetCachedString4229()
	{
		return CachedStrings[4229] ?? DecodeSegment(4229, 0, 0, 232);
	}

	public static string GetCachedString4239()
	{
		return CachedStrings[4239] ?? DecodeSegment(4239, 0, 0, 242);
	}

	public static string GetCachedString4240()
	{
		return CachedStrings[4240] ?? DecodeSegment(4240, 0, 0, 243);
	}

	public static string GetCachedString4241()
	{
		return CachedStrings[4241] ?? DecodeSegment(4241, 0, 0, 244);
	}

	public static string GetCachedString4242()
	{
		return CachedStrings[4242] ?? DecodeSegment(4242, 0, 0, 245);
	}

	public static string GetCachedString4243()
	{
		return CachedStrings[4243] ?? DecodeSegment(4243, 0, 0, 246);
	}

	public static string GetCachedString4244()
	{
		return CachedStrings[4244] ?? DecodeSegment(4244, 0, 0, 247);
	}

	public static string GetCachedString4245()
	{
		return CachedStrings[4245] ?? DecodeSegment(4245, 0, 0, 248);
	}

	public static string GetCachedString4246()
	{
		return CachedStrings[4246] ?? DecodeSegment(4246, 0, 0, 249);
	}

	public static string GetCachedString4247()
	{
		return CachedStrings[4247] ?? DecodeSegment(4247, 0, 0, 250);
	}

	public static string GetCachedString4248()
	{
		return CachedStrings[4248] ?? DecodeSegment(4248, 0, 0, 251);
	}

	public static string GetCachedString4249()
	{
		return CachedStrings[4249] ?? DecodeSegment(4249, 0, 0, 252);
	}

	public static string GetCachedString4273()
	{
		return CachedStrings[4273] ?? DecodeSegment(4273, 0, 0, 26);
	}

	public static string GetCachedString4353()
	{
		return CachedStrings[4353] ?? DecodeSegment(4353, 0, 0, 106);
	}

	public static string GetCachedString4354()
	{
		return CachedStrings[4354] ?? DecodeSegment(4354, 0, 0, 107);
	}

	public static string GetCachedString4355()
	{
		return CachedStrings[4355] ?? DecodeSegment(4355, 0, 0, 108);
	}

	public static string GetCachedString4356()
	{
		return CachedStrings[4356] ?? DecodeSegment(4356, 0, 0, 109);
	}

	public static string GetCachedString4357()
	{
		return CachedStrings[4357] ?? DecodeSegment(4357, 0, 0, 110);
	}

	public static string GetCachedString4358()
	{
		return CachedStrings[4358] ?? DecodeSegment(4358, 0, 0, 111);
	}

	public static string GetCachedString4359()
	{
		return CachedStrings[4359] ?? DecodeSegment(4359, 0, 0, 112);
	}

	public static string GetCachedString4360()
	{
		return CachedStrings[4360] ?? DecodeSegment(4360, 0, 0, 113);
	}

	public static string GetCachedString4361()
	{
		return CachedStrings[4361] ?? DecodeSegment(4361, 0, 0, 114);
	}

	public static string GetCachedString4362()
	{
		return CachedStrings[4362] ?? DecodeSegment(4362, 0, 0, 115);
	}

	public static string GetCachedString4363()
	{
		return CachedStrings[4363] ?? DecodeSegment(4363, 0, 0, 116);
	}

	public static string GetCachedString4364()
	{
		return CachedStrings[4364] ?? DecodeSegment(4364, 0, 0, 117);
	}

	public static string GetCachedString4365()
	{
		return CachedStrings[4365] ?? DecodeSegment(4365, 0, 0, 118);
	}

	public static string GetCachedString4366()
	{
		return CachedStrings[4366] ?? DecodeSegment(4366, 0, 0, 119);
	}

	public static string GetCachedString4367()
	{
		return CachedStrings[4367] ?? DecodeSegment(4367, 0, 0, 120);
	}

	public static string GetCachedString4368()
	{
		return CachedStrings[4368] ?? DecodeSegment(4368, 0, 0, 121);
	}

	public static string GetCachedString4369()
	{
		return CachedStrings[4369] ?? DecodeSegment(4369, 0, 0, 122);
	}

	public static string GetCachedString4370()
	{
		return CachedStrings[4370] ?? DecodeSegment(4370, 0, 0, 123);
	}

	public static string GetCachedString4371()
	{
		return CachedStrings[4371] ?? DecodeSegment(4371, 0, 0, 124);
	}

	public static string GetCachedString4372()
	{
		return CachedStrings[4372] ?? DecodeSegment(4372, 0, 0, 125);
	}

	public static string GetCachedString4373()
	{
		return CachedStrings[4373] ?? DecodeSegment(4373, 0, 0, 126);
	}

	public static string GetCachedString4374()
	{
		return CachedStrings[4374] ?? DecodeSegment(4374, 0, 0, 127);
	}

	public static string GetCachedString4375()
	{
		return CachedStrings[4375] ?? DecodeSegment(4375, 0, 0, 128);
	}

	public static string GetCachedString4376()
	{
		return CachedStrings[4376] ?? DecodeSegment(4376, 0, 0, 129);
	}

	public static string GetCachedString4377()
	{
		return CachedStrings[4377] ?? DecodeSegment(4377, 0, 0, 130);
	}
}
