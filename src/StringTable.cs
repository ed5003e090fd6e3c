internal sealed partial class StringTable {
    /// <summary>
    /// Each accessor returns the cached text for its number and calls DecodeSegment only while that
    /// cache slot is still null. The arguments are the entry number, the start offset, the length
    /// and a fourth value. The first argument must equal both the method's number and the
    /// CachedStrings index, or a text would be decoded under one number and looked up under
    /// another.
    /// </summary>
    public static string GetString239() {
        // Segments are packed back to back, so each start offset is the previous start plus the
        // previous length. For example, 4401 + 4 = 4405 is where entry 240 begins.
        return CachedStrings[239] ?? DecodeSegment(239, 4401, 4, 242);
    }

    /// <summary>
    /// Because the offsets are contiguous, changing one length means moving the start offset of
    /// every later entry by the same amount. Otherwise later texts would be read from the wrong
    /// bytes.
    /// </summary>
    public static string GetString240() {
        return CachedStrings[240] ?? DecodeSegment(240, 4405, 22, 243);
    }

    public static string GetString241() {
        return CachedStrings[241] ?? DecodeSegment(241, 4427, 3, 244);
    }

    public static string GetString242() {
        return CachedStrings[242] ?? DecodeSegment(242, 4430, 25, 245);
    }

    public static string GetString243() {
        return CachedStrings[243] ?? DecodeSegment(243, 4455, 5, 246);
    }

    public static string GetString244() {
        return CachedStrings[244] ?? DecodeSegment(244, 4460, 5, 247);
    }

    public static string GetString245() {
        return CachedStrings[245] ?? DecodeSegment(245, 4465, 17, 248);
    }

    public static string GetString246() {
        return CachedStrings[246] ?? DecodeSegment(246, 4482, 6, 249);
    }

    public static string GetString247() {
        return CachedStrings[247] ?? DecodeSegment(247, 4488, 19, 250);
    }

    public static string GetString248() {
        return CachedStrings[248] ?? DecodeSegment(248, 4507, 15, 251);
    }

    public static string GetString249() {
        return CachedStrings[249] ?? DecodeSegment(249, 4522, 4, 252);
    }

    /// <summary>
    /// The fourth argument is the entry number mod 250, plus 3, so it runs from 3 to 252 and then
    /// starts over. Entry 249 gives 249 + 3 = 252, and entry 250 gives 0 + 3 = 3. Keep this
    /// sequence when adding or renumbering entries.
    /// </summary>
    public static string GetString250() {
        // Here the fourth argument falls back to 3 where it would otherwise reach 253. The start
        // offset still follows on from entry 249: 4522 + 4 = 4526.
        return CachedStrings[250] ?? DecodeSegment(250, 4526, 12, 3);
    }

    public static string GetString251() {
        return CachedStrings[251] ?? DecodeSegment(251, 4538, 19, 4);
    }

    public static string GetString252() {
        return CachedStrings[252] ?? DecodeSegment(252, 4557, 33, 5);
    }

    public static string GetString253() {
        return CachedStrings[253] ?? DecodeSegment(253, 4590, 5, 6);
    }

    public static string GetString254() {
        return CachedStrings[254] ?? DecodeSegment(254, 4595, 22, 7);
    }

    public static string GetString255() {
        return CachedStrings[255] ?? DecodeSegment(255, 4617, 5, 8);
    }

    public static string GetString256() {
        return CachedStrings[256] ?? DecodeSegment(256, 4622, 5, 9);
    }

    public static string GetString257() {
        return CachedStrings[257] ?? DecodeSegment(257, 4627, 13, 10);
    }

    public static string GetString258() {
        return CachedStrings[258] ?? DecodeSegment(258, 4640, 19, 11);
    }

    public static string GetString259() {
        return CachedStrings[259] ?? DecodeSegment(259, 4659, 5, 12);
    }

    public static string GetString260() {
        return CachedStrings[260] ?? DecodeSegment(260, 4664, 13, 13);
    }

    public static string GetString261() {
        return CachedStrings[261] ?? DecodeSegment(261, 4677, 5, 14);
    }

    public static string GetString262() {
        return CachedStrings[262] ?? DecodeSegment(262, 4682, 4, 15);
    }

    public static string GetString263() {
        return CachedStrings[263] ?? DecodeSegment(263, 4686, 18, 16);
    }

    public static string GetString264() {
        return CachedStrings[264] ?? DecodeSegment(264, 4704, 4, 17);
    }

    public static string GetString265() {
        return CachedStrings[265] ?? DecodeSegment(265, 4708, 18, 18);
    }

    public static string GetString266() {
        return CachedStrings[266] ?? DecodeSegment(266, 4726, 21, 19);
    }

    public static string GetString267() {
        return CachedStrings[267] ?? DecodeSegment(267, 4747, 11, 20);
    }

    public static string GetString268() {
        return CachedStrings[268] ?? DecodeSegment(268, 4758, 16, 21);
    }

    public static string GetString269() {
        return CachedStrings[269] ?? DecodeSegment(269, 4774, 9, 22);
    }

    public static string GetString270() {
        return CachedStrings[270] ?? DecodeSegment(270, 4783, 4, 23);
    }

    public static string GetString271() {
        return CachedStrings[271] ?? DecodeSegment(271, 4787, 4, 24);
    }

    public static string GetString272() {
        return CachedStrings[272] ?? DecodeSegment(272, 4791, 11, 25);
    }

    public static string GetString273() {
        return CachedStrings[273] ?? DecodeSegment(273, 4802, 24, 26);
    }

    public static string GetString274() {
        return CachedStrings[274] ?? DecodeSegment(274, 4826, 13, 27);
    }

    public static string GetString275() {
        return CachedStrings[275] ?? DecodeSegment(275, 4839, 15, 28);
    }

    public static string GetString276() {
        return CachedStrings[276] ?? DecodeSegment(276, 4854, 12, 29);
    }

    public static string GetString277() {
        return CachedStrings[277] ?? DecodeSegment(277, 4866, 7, 30);
    }

    public static string GetString278() {
        return CachedStrings[278] ?? DecodeSegment(278, 4873, 9, 31);
    }

    public static string GetString279() {
        return CachedStrings[279] ?? DecodeSegment(279, 4882, 31, 32);
    }

    public static string GetString280() {
        return CachedStrings[280] ?? DecodeSegment(280, 4913, 11, 33);
    }

    public static string GetString281() {
        return CachedStrings[281] ?? DecodeSegment(281, 4924, 4, 34);
    }

    public static string GetString282() {
        return CachedStrings[282] ?? DecodeSegment(282, 4928, 7, 35);
    }

    public static string GetString283() {
        return CachedStrings[283] ?? DecodeSegment(283, 4935, 17, 36);
    }

    public static string GetString284() {
        return CachedStrings[284] ?? DecodeSegment(284, 4952, 20, 37);
    }

    public static string GetString285() {
        return CachedStrings[285] ?? DecodeSegment(285, 4972, 11, 38);
    }

    public static string GetString286() {
        return CachedStrings[286] ?? DecodeSegment(286, 4983, 9, 39);
    }

    public static string GetString287() {
        return CachedStrings[287] ?? DecodeSegment(287, 4992, 12, 40);
    }

    public static string GetString288() {
        return CachedStrings[288] ?? DecodeSegment(288, 5004, 9, 41);
    }

    public static string GetString289() {
        return CachedStrings[289] ?? DecodeSegment(289, 5013, 7, 42);
    }

    public static string GetString290() {
        return CachedStrings[290] ?? DecodeSegment(290, 5020, 6, 43);
    }

    public static string GetString291() {
        return CachedStrings[291] ?? DecodeSegment(291, 5026, 8, 44);
    }

    public static string GetString292() {
        return CachedStrings[292] ?? DecodeSegment(292, 5034, 10, 45);
    }

    public static string GetString293() {
        return CachedStrings[293] ?? DecodeSegment(293, 5044, 9, 46);
    }

    public static string GetString294() {
        return CachedStrings[294] ?? DecodeSegment(294, 5053, 9, 47);
    }

    public static string GetString295() {
        return CachedStrings[295] ?? DecodeSegment(295, 5062, 7, 48);
    }

    public static string GetString296() {
        return CachedStrings[296] ?? DecodeSegment(296, 5069, 18, 49);
    }

    public static string GetString297() {
        return CachedStrings[297] ?? DecodeSegment(297, 5087, 23, 50);
    }

    public static string GetString298() {
        return CachedStrings[298] ?? DecodeSegment(298, 5110, 9, 51);
    }

    public static string GetString299() {
        return CachedStrings[299] ?? DecodeSegment(299, 5119, 10, 52);
    }

    public static string GetString300() {
        return CachedStrings[300] ?? DecodeSegment(300, 5129, 6, 53);
    }

    /// <summary>
    /// This is one of the longest segments at 86. Entry 302 starts at 5135 + 86 = 5221, so entry
    /// 302 depends on this length being exact.
    /// </summary>
    public static string GetString301() {
        return CachedStrings[301] ?? DecodeSegment(301, 5135, 86, 54);
    }

    public static string GetString302() {
        return CachedStrings[302] ?? DecodeSegment(302, 5221, 23, 55);
    }

    public static string GetString303() {
        return CachedStrings[303] ?? DecodeSegment(303, 5244, 6, 56);
    }

    public static string GetString304() {
        return CachedStrings[304] ?? DecodeSegment(304, 5250, 9, 57);
    }

    public static string GetString305() {
        return CachedStrings[305] ?? DecodeSegment(305, 5259, 8, 58);
    }

    public static string GetString306() {
        return CachedStrings[306] ?? DecodeSegment(306, 5267, 7, 59);
    }

    public static string GetString307() {
        return CachedStrings[307] ?? DecodeSegment(307, 5274, 8, 60);
    }

    public static string GetString308() {
        return CachedStrings[308] ?? DecodeSegment(308, 5282, 15, 61);
    }

    public static string GetString309() {
        return CachedStrings[309] ?? DecodeSegment(309, 5297, 45, 62);
    }

    public static string GetString310() {
        return CachedStrings[310] ?? DecodeSegment(310, 5342, 23, 63);
    }

    public static string GetString311() {
        return CachedStrings[311] ?? DecodeSegment(311, 5365, 61, 64);
    }

    public static string GetString312() {
        return CachedStrings[312] ?? DecodeSegment(312, 5426, 20, 65);
    }

    public static string GetString313() {
        return CachedStrings[313] ?? DecodeSegment(313, 5446, 55, 66);
    }

    public static string GetString314() {
        return CachedStrings[314] ?? DecodeSegment(314, 5501, 27, 67);
    }

    public static string GetString315() {
        return CachedStrings[315] ?? DecodeSegment(315, 5528, 19, 68);
    }

    public static string GetString316() {
        return CachedStrings[316] ?? DecodeSegment(316, 5547, 30, 69);
    }

    public static string GetString317() {
        return CachedStrings[317] ?? DecodeSegment(317, 5577, 40, 70);
    }

    public static string GetString318() {
        return CachedStrings[318] ?? DecodeSegment(318, 5617, 9, 71);
    }

    public static string GetString319() {
        return CachedStrings[319] ?? DecodeSegment(319, 5626, 30, 72);
    }

    public static string GetString320() {
        return CachedStrings[320] ?? DecodeSegment(320, 5656, 14, 73);
    }

    public static string GetString321() {
        return CachedStrings[321] ?? DecodeSegment(321, 5670, 31, 74);
    }

    public static string GetString322() {
        return CachedStrings[322] ?? DecodeSegment(322, 5701, 30, 75);
    }

    public static string GetString323() {
        return CachedStrings[323] ?? DecodeSegment(323, 5731, 30, 76);
    }

    public static string GetString324() {
        return CachedStrings[324] ?? DecodeSegment(324, 5761, 57, 77);
    }

    public static string GetString325() {
        return CachedStrings[325] ?? DecodeSegment(325, 5818, 50, 78);
    }

    public static string GetString326() {
        return CachedStrings[326] ?? DecodeSegment(326, 5868, 12, 79);
    }

    public static string GetString327() {
        return CachedStrings[327] ?? DecodeSegment(327, 5880, 29, 80);
    }

    public static string GetString328() {
        return CachedStrings[328] ?? DecodeSegment(328, 5909, 53, 81);
    }

    public static string GetString329() {
        return CachedStrings[329] ?? DecodeSegment(329, 5962, 10, 82);
    }

    public static string GetString330() {
        return CachedStrings[330] ?? DecodeSegment(330, 5972, 36, 83);
    }

    public static string GetString331() {
        return CachedStrings[331] ?? DecodeSegment(331, 6008, 47, 84);
    }

    public static string GetString332() {
        return CachedStrings[332] ?? DecodeSegment(332, 6055, 15, 85);
    }

    public static string GetString333() {
        return CachedStrings[333] ?? DecodeSegment(333, 6070, 29, 86);
    }

    public static string GetString334() {
        return CachedStrings[334] ?? DecodeSegment(334, 6099, 36, 87);
    }

    public static string GetString335() {
        return CachedStrings[335] ?? DecodeSegment(335, 6135, 26, 88);
    }

    public static string GetString336() {
        return CachedStrings[336] ?? DecodeSegment(336, 6161, 17, 89);
    }

    public static string GetString337() {
        return CachedStrings[337] ?? DecodeSegment(337, 6178, 24, 90);
    }

    public static string GetString338() {
        return CachedStrings[338] ?? DecodeSegment(338, 6202, 28, 91);
    }

    public static string GetString339() {
        return CachedStrings[339] ?? DecodeSegment(339, 6230, 8, 92);
    }

    public static string GetString340() {
        return CachedStrings[340] ?? DecodeSegment(340, 6238, 9, 93);
    }

    public static string GetString341() {
        return CachedStrings[341] ?? DecodeSegment(341, 6247, 26, 94);
    }

    public static string GetString342() {
        return CachedStrings[342] ?? DecodeSegment(342, 6273, 34, 95);
    }

    public static string GetString343() {
        return CachedStrings[343] ?? DecodeSegment(343, 6307, 11, 96);
    }

    public static string GetString344() {
        return CachedStrings[344] ?? DecodeSegment(344, 6318, 17, 97);
    }

    public static string GetString345() {
        return CachedStrings[345] ?? DecodeSegment(345, 6335, 15, 98);
    }

    public static string GetString346() {
        return CachedStrings[346] ?? DecodeSegment(346, 6350, 25, 99);
    }

    public static string GetString347() {
        return CachedStrings[347] ?? DecodeSegment(347, 6375, 13, 100);
    }

    public static string GetString348() {
        return CachedStrings[348] ?? DecodeSegment(348, 6388, 11, 101);
    }

    public static string GetString349() {
        return CachedStrings[349] ?? DecodeSegment(349, 6399, 32, 102);
    }

    public static string GetString350() {
        return CachedStrings[350] ?? DecodeSegment(350, 6431, 8, 103);
    }

    public static string GetString351() {
        return CachedStrings[351] ?? DecodeSegment(351, 6439, 6, 104);
    }

    public static string GetString352() {
        return CachedStrings[352] ?? DecodeSegment(352, 6445, 17, 105);
    }

    public static string GetString353() {
        return CachedStrings[353] ?? DecodeSegment(353, 6462, 14, 106);
    }

    public static string GetString354() {
        return CachedStrings[354] ?? DecodeSegment(354, 6476, 25, 107);
    }

    public static string GetString355() {
        return CachedStrings[355] ?? DecodeSegment(355, 6501, 24, 108);
    }

    public static string GetString356() {
        return CachedStrings[356] ?? DecodeSegment(356, 6525, 93, 109);
    }

    public static string GetString357() {
        return CachedStrings[357] ?? DecodeSegment(357, 6618, 96, 110);
    }

    public static string GetString358() {
        return CachedStrings[358] ?? DecodeSegment(358, 6714, 84, 111);
    }

    public static string GetString359() {
        return CachedStrings[359] ?? DecodeSegment(359, 6798, 7, 112);
    }

    /// <summary>
    /// This is the longest segment in this range at 189. 6805 + 189 = 6994 is the start offset used
    /// by entry 361.
    /// </summary>
    public static string GetString360() {
        return CachedStrings[360] ?? DecodeSegment(360, 6805, 189, 113);
    }

    public static string GetString361() {
        return CachedStrings[361] ?? DecodeSegment(361, 6994, 40, 114);
    }

    public static string GetString362() {
        return CachedStrings[362] ?? DecodeSegment(362, 7034, 14, 115);
    }

    public static string GetString363() {
        return CachedStrings[363] ?? DecodeSegment(363, 7048, 13, 116);
    }

    public static string GetString364() {
        return CachedStrings[364] ?? DecodeSegment(364, 7061, 12, 117);
    }

    public static string GetString365() {
        return CachedStrings[365] ?? DecodeSegment(365, 7073, 24, 118);
    }

    public static string GetString366() {
        return CachedStrings[366] ?? DecodeSegment(366, 7097, 22, 119);
    }

    public static string GetString367() {
        return CachedStrings[367] ?? DecodeSegment(367, 7119, 25, 120);
    }

    public static string GetString368() {
        return CachedStrings[368] ?? DecodeSegment(368, 7144, 14, 121);
    }

    public static string GetString369() {
        return CachedStrings[369] ?? DecodeSegment(369, 7158, 27, 122);
    }

    public static string GetString370() {
        return CachedStrings[370] ?? DecodeSegment(370, 7185, 13, 123);
    }

    public static string GetString371() {
        return CachedStrings[371] ?? DecodeSegment(371, 7198, 44, 124);
    }

    public static string GetString372() {
        return CachedStrings[372] ?? DecodeSegment(372, 7242, 10, 125);
    }

    public static string GetString373() {
        return CachedStrings[373] ?? DecodeSegment(373, 7252, 20, 126);
    }

    public static string GetString374() {
        return CachedStrings[374] ?? DecodeSegment(374, 7272, 18, 127);
    }

    public static string GetString375() {
        return CachedStrings[375] ?? DecodeSegment(375, 7290, 38, 128);
    }

    public static string GetString376() {
        return CachedStrings[376] ?? DecodeSegment(376, 7328, 29, 129);
    }

    public static string GetString377() {
        return CachedStrings[377] ?? DecodeSegment(377, 7357, 27, 130);
    }

    public static string GetString378() {
        return CachedStrings[378] ?? DecodeSegment(378, 7384, 28, 131);
    }

    public static string GetString379() {
        return CachedStrings[379] ?? DecodeSegment(379, 7412, 12, 132);
    }

    public static string GetString380() {
        return CachedStrings[380] ?? DecodeSegment(380, 7424, 32, 133);
    }

    public static string GetString381() {
        return CachedStrings[381] ?? DecodeSegment(381, 7456, 20, 134);
    }

    public static string GetString382() {
        return CachedStrings[382] ?? DecodeSegment(382, 7476, 14, 135);
    }

    public static string GetString383() {
        return CachedStrings[383] ?? DecodeSegment(383, 7490, 10, 136);
    }

    public static string GetString384() {
        return CachedStrings[384] ?? DecodeSegment(384, 7500, 15, 137);
    }

    public static string GetString385() {
        // Short segments of length 3 still advance the offset by exactly 3: 7515 + 3 = 7518 for
        // entry 386.
        return CachedStrings[385] ?? DecodeSegment(385, 7515, 3, 138);
    }

    public static string GetString386() {
        return CachedStrings[386] ?? DecodeSegment(386, 7518, 12, 139);
    }

    public static string GetString387() {
        return CachedStrings[387] ?? DecodeSegment(387, 7530, 21, 140);
    }

    public static string GetString388() {
        return CachedStrings[388] ?? DecodeSegment(388, 7551, 12, 141);
    }

    public static string GetString389() {
        return CachedStrings[389] ?? DecodeSegment(389, 7563, 6, 142);
    }

    public static string GetString390() {
        return CachedStrings[390] ?? DecodeSegment(390, 7569, 14, 143);
    }

    public static string GetString391() {
        return CachedStrings[391] ?? DecodeSegment(391, 7583, 13, 144);
    }

    public static string GetString392() {
        return CachedStrings[392] ?? DecodeSegment(392, 7596, 21, 145);
    }

    public static string GetString393() {
        return CachedStrings[393] ?? DecodeSegment(393, 7617, 22, 146);
    }

    public static string GetString394() {
        return CachedStrings[394] ?? DecodeSegment(394, 7639, 6, 147);
    }

    public static string GetString395() {
        return CachedStrings[395] ?? DecodeSegment(395, 7645, 3, 148);
    }

    public static string GetString396() {
        return CachedStrings[396] ?? DecodeSegment(396, 7648, 11, 149);
    }

    public static string GetString397() {
        return CachedStrings[397] ?? DecodeSegment(397, 7659, 67, 150);
    }

    public static string GetString398() {
        return CachedStrings[398] ?? DecodeSegment(398, 7726, 25, 151);
    }

    public static string GetString399() {
        return CachedStrings[399] ?? DecodeSegment(399, 7751, 17, 152);
    }

    public static string GetString400() {
        return CachedStrings[400] ?? DecodeSegment(400, 7768, 3, 153);
    }

    public static string GetString401() {
        return CachedStrings[401] ?? DecodeSegment(401, 7771, 12, 154);
    }

    public static string GetString402() {
        return CachedStrings[402] ?? DecodeSegment(402, 7783, 14, 155);
    }

    public static string GetString403() {
        return CachedStrings[403] ?? DecodeSegment(403, 7797, 15, 156);
    }

    public static string GetString404() {
        return CachedStrings[404] ?? DecodeSegment(404, 7812, 12, 157);
    }

    public static string GetString405() {
        return CachedStrings[405] ?? DecodeSegment(405, 7824, 13, 158);
    }

    public static string GetString406() {
        return CachedStrings[406] ?? DecodeSegment(406, 7837, 13, 159);
    }

    public static string GetString407() {
        return CachedStrings[407] ?? DecodeSegment(407, 7850, 14, 160);
    }

    public static string GetString408() {
        return CachedStrings[408] ?? DecodeSegment(408, 7864, 11, 161);
    }

    public static string GetString409() {
        return CachedStrings[409] ?? DecodeSegment(409, 7875, 13, 162);
    }

    public static string GetString410() {
        return CachedStrings[410] ?? DecodeSegment(410, 7888, 8, 163);
    }

    public static string GetString411() {
        return CachedStrings[411] ?? DecodeSegment(411, 7896, 6, 164);
    }

    public static string GetString412() {
        return CachedStrings[412] ?? DecodeSegment(412, 7902, 6, 165);
    }

    public static string GetString413() {
        return CachedStrings[413] ?? DecodeSegment(413, 7908, 12, 166);
    }

    public static string GetString414() {
        return CachedStrings[414] ?? DecodeSegment(414, 7920, 12, 167);
    }

    public static string GetString415() {
        return CachedStrings[415] ?? DecodeSegment(415, 7932, 12, 168);
    }

    public static string GetString416() {
        return CachedStrings[416] ?? DecodeSegment(416, 7944, 6, 169);
    }

    public static string GetString417() {
        return CachedStrings[417] ?? DecodeSegment(417, 7950, 7, 170);
    }

    public static string GetString418() {
        return CachedStrings[418] ?? DecodeSegment(418, 7957, 11, 171);
    }

    public static string GetString419() {
        return CachedStrings[419] ?? DecodeSegment(419, 7968, 12, 172);
    }

    public static string GetString420() {
        return CachedStrings[420] ?? DecodeSegment(420, 7980, 15, 173);
    }

    public static string GetString421() {
        return CachedStrings[421] ?? DecodeSegment(421, 7995, 7, 174);
    }

    public static string GetString422() {
        return CachedStrings[422] ?? DecodeSegment(422, 8002, 10, 175);
    }

    public static string GetString423() {
        return CachedStrings[423] ?? DecodeSegment(423, 8012, 9, 176);
    }

    public static string GetString424() {
        return CachedStrings[424] ?? DecodeSegment(424, 8021, 7, 177);
    }

    public static string GetString425() {
        return CachedStrings[425] ?? DecodeSegment(425, 8028, 6, 178);
    }

    public static string GetString426() {
        return CachedStrings[426] ?? DecodeSegment(426, 8034, 12, 179);
    }

    public static string GetString427() {
        return CachedStrings[427] ?? DecodeSegment(427, 8046, 10, 180);
    }

    public static string GetString428() {
        return CachedStrings[428] ?? DecodeSegment(428, 8056, 12, 181);
    }

    public static string GetString429() {
        return CachedStrings[429] ?? DecodeSegment(429, 8068, 7, 182);
    }

    public static string GetString430() {
        return CachedStrings[430] ?? DecodeSegment(430, 8075, 12, 183);
    }

    public static string GetString431() {
        return CachedStrings[431] ?? DecodeSegment(431, 8087, 7, 184);
    }

    public static string GetString432() {
        return CachedStrings[432] ?? DecodeSegment(432, 8094, 6, 185);
    }

    public static string GetString433() {
        return CachedStrings[433] ?? DecodeSegment(433, 8100, 9, 186);
    }

    public static string GetString434() {
        return CachedStrings[434] ?? DecodeSegment(434, 8109, 6, 187);
    }

    public static string GetString435() {
        return CachedStrings[435] ?? DecodeSegment(435, 8115, 6, 188);
    }

    public static string GetString436() {
        return CachedStrings[436] ?? DecodeSegment(436, 8121, 5, 189);
    }

    public static string GetString437() {
        return CachedStrings[437] ?? DecodeSegment(437, 8126, 7, 190);
    }

    public static string GetString438() {
        return CachedStrings[438] ?? DecodeSegment(438, 8133, 8, 191);
    }

    public static string GetString439() {
        return CachedStrings[439] ?? DecodeSegment(439, 8141, 8, 192);
    }

    public static string GetString440() {
        return CachedStrings[440] ?? DecodeSegment(440, 8149, 8, 193);
    }

    public static string GetString441() {
        return CachedStrings[441] ?? DecodeSegment(441, 8157, 3, 194);
    }

    public static string GetString442() {
        return CachedStrings[442] ?? DecodeSegment(442, 8160, 8, 195);
    }

    public static string GetString443() {
        return CachedStrings[443] ?? DecodeSegment(443, 8168, 8, 196);
    }

    public static string GetString444() {
        return CachedStrings[444] ?? DecodeSegment(444, 8176, 7, 197);
    }

    public static string GetString445() {
        return CachedStrings[445] ?? DecodeSegment(445, 8183, 7, 198);
    }

    public static string GetString446() {
        return CachedStrings[446] ?? DecodeSegment(446, 8190, 8, 199);
    }

    public static string GetString447() {
        return CachedStrings[447] ?? DecodeSegment(447, 8198, 13, 200);
    }

    public static string GetString448() {
        return CachedStrings[448] ?? DecodeSegment(448, 8211, 8, 201);
    }

    public static string GetString449() {
        return CachedStrings[449] ?? DecodeSegment(449, 8219, 7, 202);
    }

    public static string GetString450() {
        return CachedStrings[450] ?? DecodeSegment(450, 8226, 5, 203);
    }

    public static string GetString451() {
        return CachedStrings[451] ?? DecodeSegment(451, 8231, 10, 204);
    }

    public static string GetString452() {
        return CachedStrings[452] ?? DecodeSegment(452, 8241, 8, 205);
    }

    public static string GetString453() {
        return CachedStrings[453] ?? DecodeSegment(453, 8249, 11, 206);
    }

    public static string GetString454() {
        return CachedStrings[454] ?? DecodeSegment(454, 8260, 15, 207);
    }

    public static string GetString455() {
        return CachedStrings[455] ?? DecodeSegment(455, 8275, 13, 208);
    }

    public static string GetString456() {
        return CachedStrings[456] ?? DecodeSegment(456, 8288, 12, 209);
    }

    public static string GetString457() {
        return CachedStrings[457] ?? DecodeSegment(457, 8300, 9, 210);
    }

    public static string GetString458() {
        return CachedStrings[458] ?? DecodeSegment(458, 8309, 8, 211);
    }

    public static string GetString459() {
        return CachedStrings[459] ?? DecodeSegment(459, 8317, 12, 212);
    }

    public static string GetString460() {
        return CachedStrings[460] ?? DecodeSegment(460, 8329, 6, 213);
    }

    public static string GetString461() {
        return CachedStrings[461] ?? DecodeSegment(461, 8335, 9, 214);
    }

    public static string GetString462() {
        return CachedStrings[462] ?? DecodeSegment(462, 8344, 7, 215);
    }

    public static string GetString463() {
        return CachedStrings[463] ?? DecodeSegment(463, 8351, 9, 216);
    }

    public static string GetString464() {
        return CachedStrings[464] ?? DecodeSegment(464, 8360, 7, 217);
    }

    public static string GetString465() {
        return CachedStrings[465] ?? DecodeSegment(465, 8367, 7, 218);
    }

    public static string GetString466() {
        return CachedStrings[466] ?? DecodeSegment(466, 8374, 10, 219);
    }

    public static string GetString467() {
        return CachedStrings[467] ?? DecodeSegment(467, 8384, 7, 220);
    }

    public static string GetString468() {
        return CachedStrings[468] ?? DecodeSegment(468, 8391, 8, 221);
    }

    public static string GetString469() {
        return CachedStrings[469] ?? DecodeSegment(469, 8399, 7, 222);
    }

    public static string GetString470() {
        return CachedStrings[470] ?? DecodeSegment(470, 8406, 10, 223);
    }

    public static string GetString471() {
        return CachedStrings[471] ?? DecodeSegment(471, 8416, 12, 224);
    }

    public static string GetString472() {
        return CachedStrings[472] ?? DecodeSegment(472, 8428, 10, 225);
    }

    public static string GetString473() {
        return CachedStrings[473] ?? DecodeSegment(473, 8438, 8, 226);
    }

    public static string GetString474() {
        return CachedStrings[474] ?? DecodeSegment(474, 8446, 7, 227);
    }

    public static string GetString475() {
        return CachedStrings[475] ?? DecodeSegment(475, 8453, 12, 228);
    }

    public static string GetString476() {
        return CachedStrings[476] ?? DecodeSegment(476, 8465, 12, 229);
    }

    public static string GetString477() {
        return CachedStrings[477] ?? DecodeSegment(477, 8477, 12, 230);
    }

    public static string GetString478() {
        return CachedStrings[478] ?? DecodeSegment(478, 8489, 9, 231);
    }

    public static string GetString479() {
        return CachedStrings[479] ?? DecodeSegment(479, 8498, 10, 232);
    }

    /// <summary>
    /// This is the last entry in this range. Its segment ends at 8508 + 11 = 8519, so any entry
    /// numbered after 480 must start at that offset to keep the packing contiguous. Its fourth
    /// argument follows the same rule: 480 mod 250 = 230, plus 3 gives 233.
    /// </summary>
    public static string GetString480() {
        return CachedStrings[480] ?? DecodeSegment(480, 8508, 11, 233);
    }
}
