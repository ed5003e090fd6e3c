/*
 * Returns the strings for indices 3530 through 3762, with one public static accessor per index.
 * Each accessor first reads CachedStrings at its index and calls DecodeSegment only when that slot
 * is null. The call passes the index, a start offset, a length and a small fourth number. The
 * offsets chain so that each segment begins where the previous one ends, covering 78906 up to
 * 83037 with no gap or overlap. The fourth number equals the index mod 250 plus 3. None of these
 * accessors writes to CachedStrings.
 */
using System.Runtime.CompilerServices;

internal sealed partial class StringTable
{
	/// <summary>
	/// First accessor in this range. The number in the method name, the array subscript and
	/// DecodeSegment's first argument are the same value, 3530, and that holds for every accessor
	/// below. If CachedStrings is shorter than 3531 elements, the read throws
	/// IndexOutOfRangeException before DecodeSegment is reached.
	/// </summary>
	public static string LookupString3530()
	{
		// The ?? operator tests only for null, so a cached empty string counts as a hit and is
		// returned without decoding. On a null slot, whatever DecodeSegment returns is handed
		// straight back, with no check or store here. If two threads both see null, each of them
		// can call DecodeSegment.
		return CachedStrings[3530] ?? DecodeSegment(3530, 78906, 14, 33);
	}

	/// <summary>
	/// Fourth argument worked out: 3531 mod 250 is 31, and 31 + 3 gives the 34 passed here.
	/// </summary>
	public static string LookupString3531()
	{
		return CachedStrings[3531] ?? DecodeSegment(3531, 78920, 9, 34);
	}

	/// <summary>
	/// Offset 78929 is 78920 + 9, the end of the previous segment. Changing this entry's length of
	/// 16 means shifting every later offset by the same difference, or the segments would overlap
	/// or leave a gap.
	/// </summary>
	public static string LookupString3532()
	{
		return CachedStrings[3532] ?? DecodeSegment(3532, 78929, 16, 35);
	}

	/// <summary>
	/// Segment from 78945 to 78951, six long. The next accessor starts exactly at 78951.
	/// </summary>
	public static string LookupString3533()
	{
		return CachedStrings[3533] ?? DecodeSegment(3533, 78945, 6, 36);
	}

	public static string LookupString3534()
	{
		return CachedStrings[3534] ?? DecodeSegment(3534, 78951, 7, 37);
	}

	/// <summary>
	/// Length 28 runs from 78958 to 78986. Lengths vary freely per entry. The only link between
	/// neighbours is next start = this start + this length.
	/// </summary>
	public static string LookupString3535()
	{
		return CachedStrings[3535] ?? DecodeSegment(3535, 78958, 28, 38);
	}

	public static string LookupString3536()
	{
		return CachedStrings[3536] ?? DecodeSegment(3536, 78986, 29, 39);
	}

	/// <summary>
	/// The fourth argument steps by one per index, 40 here for 3537, independent of the offset and
	/// length on the same call.
	/// </summary>
	public static string LookupString3537()
	{
		return CachedStrings[3537] ?? DecodeSegment(3537, 79015, 13, 40);
	}

	public static string LookupString3538()
	{
		return CachedStrings[3538] ?? DecodeSegment(3538, 79028, 9, 41);
	}

	public static string LookupString3539()
	{
		return CachedStrings[3539] ?? DecodeSegment(3539, 79037, 17, 42);
	}

	public static string LookupString3540()
	{
		return CachedStrings[3540] ?? DecodeSegment(3540, 79054, 20, 43);
	}

	public static string LookupString3541()
	{
		return CachedStrings[3541] ?? DecodeSegment(3541, 79074, 8, 44);
	}

	/// <summary>
	/// Forty-nine long, from 79082 to 79131. A long segment uses the same single call as a short
	/// one; only the third argument differs.
	/// </summary>
	public static string LookupString3542()
	{
		return CachedStrings[3542] ?? DecodeSegment(3542, 79082, 49, 45);
	}

	public static string LookupString3543()
	{
		return CachedStrings[3543] ?? DecodeSegment(3543, 79131, 14, 46);
	}

	public static string LookupString3544()
	{
		return CachedStrings[3544] ?? DecodeSegment(3544, 79145, 14, 47);
	}

	public static string LookupString3545()
	{
		return CachedStrings[3545] ?? DecodeSegment(3545, 79159, 17, 48);
	}

	public static string LookupString3546()
	{
		return CachedStrings[3546] ?? DecodeSegment(3546, 79176, 15, 49);
	}

	public static string LookupString3547()
	{
		return CachedStrings[3547] ?? DecodeSegment(3547, 79191, 6, 50);
	}

	public static string LookupString3548()
	{
		return CachedStrings[3548] ?? DecodeSegment(3548, 79197, 20, 51);
	}

	public static string LookupString3549()
	{
		return CachedStrings[3549] ?? DecodeSegment(3549, 79217, 10, 52);
	}

	public static string LookupString3550()
	{
		return CachedStrings[3550] ?? DecodeSegment(3550, 79227, 25, 53);
	}

	/// <summary>
	/// Length 60 carries this entry from 79252 to 79312, which is where index 3552's segment
	/// begins.
	/// </summary>
	public static string LookupString3551()
	{
		return CachedStrings[3551] ?? DecodeSegment(3551, 79252, 60, 54);
	}

	public static string LookupString3552()
	{
		return CachedStrings[3552] ?? DecodeSegment(3552, 79312, 23, 55);
	}

	public static string LookupString3553()
	{
		return CachedStrings[3553] ?? DecodeSegment(3553, 79335, 41, 56);
	}

	public static string LookupString3554()
	{
		return CachedStrings[3554] ?? DecodeSegment(3554, 79376, 6, 57);
	}

	public static string LookupString3555()
	{
		return CachedStrings[3555] ?? DecodeSegment(3555, 79382, 35, 58);
	}

	public static string LookupString3556()
	{
		return CachedStrings[3556] ?? DecodeSegment(3556, 79417, 18, 59);
	}

	public static string LookupString3557()
	{
		return CachedStrings[3557] ?? DecodeSegment(3557, 79435, 19, 60);
	}

	public static string LookupString3558()
	{
		return CachedStrings[3558] ?? DecodeSegment(3558, 79454, 26, 61);
	}

	public static string LookupString3559()
	{
		return CachedStrings[3559] ?? DecodeSegment(3559, 79480, 15, 62);
	}

	public static string LookupString3560()
	{
		return CachedStrings[3560] ?? DecodeSegment(3560, 79495, 35, 63);
	}

	public static string LookupString3561()
	{
		return CachedStrings[3561] ?? DecodeSegment(3561, 79530, 10, 64);
	}

	/// <summary>
	/// The shortest segment in this range, three long, at 79540. It ends at 79543, the offset
	/// passed by the next accessor.
	/// </summary>
	public static string LookupString3562()
	{
		return CachedStrings[3562] ?? DecodeSegment(3562, 79540, 3, 65);
	}

	public static string LookupString3563()
	{
		return CachedStrings[3563] ?? DecodeSegment(3563, 79543, 13, 66);
	}

	public static string LookupString3564()
	{
		return CachedStrings[3564] ?? DecodeSegment(3564, 79556, 8, 67);
	}

	public static string LookupString3565()
	{
		return CachedStrings[3565] ?? DecodeSegment(3565, 79564, 34, 68);
	}

	/// <summary>
	/// Length 154 spans 79598 to 79752. The fourth argument still follows the index, 3566 mod 250 =
	/// 66, plus 3 = 69.
	/// </summary>
	public static string LookupString3566()
	{
		return CachedStrings[3566] ?? DecodeSegment(3566, 79598, 154, 69);
	}

	public static string LookupString3567()
	{
		return CachedStrings[3567] ?? DecodeSegment(3567, 79752, 15, 70);
	}

	public static string LookupString3568()
	{
		return CachedStrings[3568] ?? DecodeSegment(3568, 79767, 37, 71);
	}

	public static string LookupString3569()
	{
		return CachedStrings[3569] ?? DecodeSegment(3569, 79804, 12, 72);
	}

	public static string LookupString3570()
	{
		return CachedStrings[3570] ?? DecodeSegment(3570, 79816, 8, 73);
	}

	public static string LookupString3571()
	{
		return CachedStrings[3571] ?? DecodeSegment(3571, 79824, 30, 74);
	}

	/// <summary>
	/// Opens ten consecutive segments of length 12, indices 3572 to 3581. Their offsets step by
	/// exactly 12, from 79854 to 79962. Each call still passes its own index, offset and fourth
	/// argument.
	/// </summary>
	public static string LookupString3572()
	{
		return CachedStrings[3572] ?? DecodeSegment(3572, 79854, 12, 75);
	}

	public static string LookupString3573()
	{
		return CachedStrings[3573] ?? DecodeSegment(3573, 79866, 12, 76);
	}

	public static string LookupString3574()
	{
		return CachedStrings[3574] ?? DecodeSegment(3574, 79878, 12, 77);
	}

	public static string LookupString3575()
	{
		return CachedStrings[3575] ?? DecodeSegment(3575, 79890, 12, 78);
	}

	public static string LookupString3576()
	{
		return CachedStrings[3576] ?? DecodeSegment(3576, 79902, 12, 79);
	}

	public static string LookupString3577()
	{
		return CachedStrings[3577] ?? DecodeSegment(3577, 79914, 12, 80);
	}

	public static string LookupString3578()
	{
		return CachedStrings[3578] ?? DecodeSegment(3578, 79926, 12, 81);
	}

	public static string LookupString3579()
	{
		return CachedStrings[3579] ?? DecodeSegment(3579, 79938, 12, 82);
	}

	public static string LookupString3580()
	{
		return CachedStrings[3580] ?? DecodeSegment(3580, 79950, 12, 83);
	}

	public static string LookupString3581()
	{
		return CachedStrings[3581] ?? DecodeSegment(3581, 79962, 12, 84);
	}

	/// <summary>
	/// Length 8 ends the run of twelves, so the next offset is 79974 + 8 = 79982 rather than 79986.
	/// </summary>
	public static string LookupString3582()
	{
		return CachedStrings[3582] ?? DecodeSegment(3582, 79974, 8, 85);
	}

	public static string LookupString3583()
	{
		return CachedStrings[3583] ?? DecodeSegment(3583, 79982, 12, 86);
	}

	public static string LookupString3584()
	{
		return CachedStrings[3584] ?? DecodeSegment(3584, 79994, 9, 87);
	}

	public static string LookupString3585()
	{
		return CachedStrings[3585] ?? DecodeSegment(3585, 80003, 10, 88);
	}

	/// <summary>
	/// Short segment from 80013 to 80021. Like every accessor here, it reaches DecodeSegment only
	/// after the cache slot for 3586 reads null.
	/// </summary>
	public static string LookupString3586()
	{
		return CachedStrings[3586] ?? DecodeSegment(3586, 80013, 8, 89);
	}

	public static string LookupString3587()
	{
		return CachedStrings[3587] ?? DecodeSegment(3587, 80021, 9, 90);
	}

	public static string LookupString3588()
	{
		return CachedStrings[3588] ?? DecodeSegment(3588, 80030, 9, 91);
	}

	public static string LookupString3589()
	{
		return CachedStrings[3589] ?? DecodeSegment(3589, 80039, 18, 92);
	}

	public static string LookupString3590()
	{
		return CachedStrings[3590] ?? DecodeSegment(3590, 80057, 14, 93);
	}

	public static string LookupString3591()
	{
		return CachedStrings[3591] ?? DecodeSegment(3591, 80071, 16, 94);
	}

	public static string LookupString3592()
	{
		return CachedStrings[3592] ?? DecodeSegment(3592, 80087, 14, 95);
	}

	public static string LookupString3593()
	{
		return CachedStrings[3593] ?? DecodeSegment(3593, 80101, 12, 96);
	}

	public static string LookupString3594()
	{
		return CachedStrings[3594] ?? DecodeSegment(3594, 80113, 24, 97);
	}

	public static string LookupString3595()
	{
		return CachedStrings[3595] ?? DecodeSegment(3595, 80137, 25, 98);
	}

	public static string LookupString3596()
	{
		return CachedStrings[3596] ?? DecodeSegment(3596, 80162, 21, 99);
	}

	public static string LookupString3597()
	{
		return CachedStrings[3597] ?? DecodeSegment(3597, 80183, 25, 100);
	}

	public static string LookupString3598()
	{
		return CachedStrings[3598] ?? DecodeSegment(3598, 80208, 24, 101);
	}

	public static string LookupString3599()
	{
		return CachedStrings[3599] ?? DecodeSegment(3599, 80232, 10, 102);
	}

	/// <summary>
	/// The fourth argument is 103, because 3600 mod 250 is 100 and 100 + 3 = 103.
	/// </summary>
	public static string LookupString3600()
	{
		return CachedStrings[3600] ?? DecodeSegment(3600, 80242, 7, 103);
	}

	public static string LookupString3601()
	{
		return CachedStrings[3601] ?? DecodeSegment(3601, 80249, 21, 104);
	}

	public static string LookupString3602()
	{
		return CachedStrings[3602] ?? DecodeSegment(3602, 80270, 14, 105);
	}

	public static string LookupString3603()
	{
		return CachedStrings[3603] ?? DecodeSegment(3603, 80284, 17, 106);
	}

	public static string LookupString3604()
	{
		return CachedStrings[3604] ?? DecodeSegment(3604, 80301, 9, 107);
	}

	public static string LookupString3605()
	{
		return CachedStrings[3605] ?? DecodeSegment(3605, 80310, 12, 108);
	}

	public static string LookupString3606()
	{
		return CachedStrings[3606] ?? DecodeSegment(3606, 80322, 9, 109);
	}

	public static string LookupString3607()
	{
		return CachedStrings[3607] ?? DecodeSegment(3607, 80331, 13, 110);
	}

	public static string LookupString3608()
	{
		return CachedStrings[3608] ?? DecodeSegment(3608, 80344, 8, 111);
	}

	public static string LookupString3609()
	{
		return CachedStrings[3609] ?? DecodeSegment(3609, 80352, 11, 112);
	}

	public static string LookupString3610()
	{
		return CachedStrings[3610] ?? DecodeSegment(3610, 80363, 12, 113);
	}

	public static string LookupString3611()
	{
		return CachedStrings[3611] ?? DecodeSegment(3611, 80375, 8, 114);
	}

	public static string LookupString3612()
	{
		return CachedStrings[3612] ?? DecodeSegment(3612, 80383, 9, 115);
	}

	/// <summary>
	/// Three segments of length 10 sit side by side at 80392, 80402 and 80412. Each of them still
	/// reads its own cache slot first.
	/// </summary>
	public static string LookupString3613()
	{
		return CachedStrings[3613] ?? DecodeSegment(3613, 80392, 10, 116);
	}

	public static string LookupString3614()
	{
		return CachedStrings[3614] ?? DecodeSegment(3614, 80402, 10, 117);
	}

	public static string LookupString3615()
	{
		return CachedStrings[3615] ?? DecodeSegment(3615, 80412, 10, 118);
	}

	public static string LookupString3616()
	{
		return CachedStrings[3616] ?? DecodeSegment(3616, 80422, 21, 119);
	}

	public static string LookupString3617()
	{
		return CachedStrings[3617] ?? DecodeSegment(3617, 80443, 21, 120);
	}

	/// <summary>
	/// Length 14 from 80464 ends at 80478, matching the offset passed for index 3619.
	/// </summary>
	public static string LookupString3618()
	{
		return CachedStrings[3618] ?? DecodeSegment(3618, 80464, 14, 121);
	}

	public static string LookupString3619()
	{
		return CachedStrings[3619] ?? DecodeSegment(3619, 80478, 15, 122);
	}

	public static string LookupString3620()
	{
		return CachedStrings[3620] ?? DecodeSegment(3620, 80493, 11, 123);
	}

	public static string LookupString3621()
	{
		return CachedStrings[3621] ?? DecodeSegment(3621, 80504, 12, 124);
	}

	public static string LookupString3622()
	{
		return CachedStrings[3622] ?? DecodeSegment(3622, 80516, 5, 125);
	}

	public static string LookupString3623()
	{
		return CachedStrings[3623] ?? DecodeSegment(3623, 80521, 9, 126);
	}

	public static string LookupString3624()
	{
		return CachedStrings[3624] ?? DecodeSegment(3624, 80530, 13, 127);
	}

	public static string LookupString3625()
	{
		return CachedStrings[3625] ?? DecodeSegment(3625, 80543, 6, 128);
	}

	/// <summary>
	/// Length 90 runs from 80549 to 80639 and is followed by a four-long segment, so neighbouring
	/// sizes are independent of each other.
	/// </summary>
	public static string LookupString3626()
	{
		return CachedStrings[3626] ?? DecodeSegment(3626, 80549, 90, 129);
	}

	public static string LookupString3627()
	{
		return CachedStrings[3627] ?? DecodeSegment(3627, 80639, 4, 130);
	}

	public static string LookupString3628()
	{
		return CachedStrings[3628] ?? DecodeSegment(3628, 80643, 6, 131);
	}

	public static string LookupString3629()
	{
		return CachedStrings[3629] ?? DecodeSegment(3629, 80649, 11, 132);
	}

	public static string LookupString3630()
	{
		return CachedStrings[3630] ?? DecodeSegment(3630, 80660, 11, 133);
	}

	public static string LookupString3631()
	{
		return CachedStrings[3631] ?? DecodeSegment(3631, 80671, 30, 134);
	}

	public static string LookupString3632()
	{
		return CachedStrings[3632] ?? DecodeSegment(3632, 80701, 33, 135);
	}

	public static string LookupString3633()
	{
		return CachedStrings[3633] ?? DecodeSegment(3633, 80734, 15, 136);
	}

	public static string LookupString3634()
	{
		return CachedStrings[3634] ?? DecodeSegment(3634, 80749, 10, 137);
	}

	/// <summary>
	/// First of nine segments of length 5, indices 3635 to 3643. Their offsets run 80759, 80764 and
	/// so on up to 80799.
	/// </summary>
	public static string LookupString3635()
	{
		return CachedStrings[3635] ?? DecodeSegment(3635, 80759, 5, 138);
	}

	public static string LookupString3636()
	{
		return CachedStrings[3636] ?? DecodeSegment(3636, 80764, 5, 139);
	}

	public static string LookupString3637()
	{
		return CachedStrings[3637] ?? DecodeSegment(3637, 80769, 5, 140);
	}

	public static string LookupString3638()
	{
		return CachedStrings[3638] ?? DecodeSegment(3638, 80774, 5, 141);
	}

	public static string LookupString3639()
	{
		return CachedStrings[3639] ?? DecodeSegment(3639, 80779, 5, 142);
	}

	public static string LookupString3640()
	{
		return CachedStrings[3640] ?? DecodeSegment(3640, 80784, 5, 143);
	}

	public static string LookupString3641()
	{
		return CachedStrings[3641] ?? DecodeSegment(3641, 80789, 5, 144);
	}

	public static string LookupString3642()
	{
		return CachedStrings[3642] ?? DecodeSegment(3642, 80794, 5, 145);
	}

	public static string LookupString3643()
	{
		return CachedStrings[3643] ?? DecodeSegment(3643, 80799, 5, 146);
	}

	/// <summary>
	/// Opens a run of 44 segments of length 12 that ends at index 3687. Check: 80804 + 44 × 12 =
	/// 81332, the offset the accessor for 3688 passes.
	/// </summary>
	public static string LookupString3644()
	{
		return CachedStrings[3644] ?? DecodeSegment(3644, 80804, 12, 147);
	}

	public static string LookupString3645()
	{
		return CachedStrings[3645] ?? DecodeSegment(3645, 80816, 12, 148);
	}

	public static string LookupString3646()
	{
		return CachedStrings[3646] ?? DecodeSegment(3646, 80828, 12, 149);
	}

	public static string LookupString3647()
	{
		return CachedStrings[3647] ?? DecodeSegment(3647, 80840, 12, 150);
	}

	public static string LookupString3648()
	{
		return CachedStrings[3648] ?? DecodeSegment(3648, 80852, 12, 151);
	}

	public static string LookupString3649()
	{
		return CachedStrings[3649] ?? DecodeSegment(3649, 80864, 12, 152);
	}

	public static string LookupString3650()
	{
		return CachedStrings[3650] ?? DecodeSegment(3650, 80876, 12, 153);
	}

	public static string LookupString3651()
	{
		return CachedStrings[3651] ?? DecodeSegment(3651, 80888, 12, 154);
	}

	public static string LookupString3652()
	{
		return CachedStrings[3652] ?? DecodeSegment(3652, 80900, 12, 155);
	}

	public static string LookupString3653()
	{
		return CachedStrings[3653] ?? DecodeSegment(3653, 80912, 12, 156);
	}

	public static string LookupString3654()
	{
		return CachedStrings[3654] ?? DecodeSegment(3654, 80924, 12, 157);
	}

	public static string LookupString3655()
	{
		return CachedStrings[3655] ?? DecodeSegment(3655, 80936, 12, 158);
	}

	public static string LookupString3656()
	{
		return CachedStrings[3656] ?? DecodeSegment(3656, 80948, 12, 159);
	}

	public static string LookupString3657()
	{
		return CachedStrings[3657] ?? DecodeSegment(3657, 80960, 12, 160);
	}

	public static string LookupString3658()
	{
		return CachedStrings[3658] ?? DecodeSegment(3658, 80972, 12, 161);
	}

	/// <summary>
	/// Inside the run of twelves: 80804 + (3659 − 3644) × 12 = 80984, the offset used here.
	/// </summary>
	public static string LookupString3659()
	{
		return CachedStrings[3659] ?? DecodeSegment(3659, 80984, 12, 162);
	}

	public static string LookupString3660()
	{
		return CachedStrings[3660] ?? DecodeSegment(3660, 80996, 12, 163);
	}

	public static string LookupString3661()
	{
		return CachedStrings[3661] ?? DecodeSegment(3661, 81008, 12, 164);
	}

	public static string LookupString3662()
	{
		return CachedStrings[3662] ?? DecodeSegment(3662, 81020, 12, 165);
	}

	public static string LookupString3663()
	{
		return CachedStrings[3663] ?? DecodeSegment(3663, 81032, 12, 166);
	}

	public static string LookupString3664()
	{
		return CachedStrings[3664] ?? DecodeSegment(3664, 81044, 12, 167);
	}

	public static string LookupString3665()
	{
		return CachedStrings[3665] ?? DecodeSegment(3665, 81056, 12, 168);
	}

	public static string LookupString3666()
	{
		return CachedStrings[3666] ?? DecodeSegment(3666, 81068, 12, 169);
	}

	public static string LookupString3667()
	{
		return CachedStrings[3667] ?? DecodeSegment(3667, 81080, 12, 170);
	}

	public static string LookupString3668()
	{
		return CachedStrings[3668] ?? DecodeSegment(3668, 81092, 12, 171);
	}

	public static string LookupString3669()
	{
		return CachedStrings[3669] ?? DecodeSegment(3669, 81104, 12, 172);
	}

	public static string LookupString3670()
	{
		return CachedStrings[3670] ?? DecodeSegment(3670, 81116, 12, 173);
	}

	public static string LookupString3671()
	{
		return CachedStrings[3671] ?? DecodeSegment(3671, 81128, 12, 174);
	}

	public static string LookupString3672()
	{
		return CachedStrings[3672] ?? DecodeSegment(3672, 81140, 12, 175);
	}

	public static string LookupString3673()
	{
		return CachedStrings[3673] ?? DecodeSegment(3673, 81152, 12, 176);
	}

	public static string LookupString3674()
	{
		return CachedStrings[3674] ?? DecodeSegment(3674, 81164, 12, 177);
	}

	public static string LookupString3675()
	{
		return CachedStrings[3675] ?? DecodeSegment(3675, 81176, 12, 178);
	}

	public static string LookupString3676()
	{
		return CachedStrings[3676] ?? DecodeSegment(3676, 81188, 12, 179);
	}

	public static string LookupString3677()
	{
		return CachedStrings[3677] ?? DecodeSegment(3677, 81200, 12, 180);
	}

	public static string LookupString3678()
	{
		return CachedStrings[3678] ?? DecodeSegment(3678, 81212, 12, 181);
	}

	/// <summary>
	/// Still inside the run: 80804 + 35 × 12 = 81224 for index 3679. Inserting or resizing an entry
	/// earlier in the run would break this arithmetic for every later call.
	/// </summary>
	public static string LookupString3679()
	{
		return CachedStrings[3679] ?? DecodeSegment(3679, 81224, 12, 182);
	}

	public static string LookupString3680()
	{
		return CachedStrings[3680] ?? DecodeSegment(3680, 81236, 12, 183);
	}

	public static string LookupString3681()
	{
		return CachedStrings[3681] ?? DecodeSegment(3681, 81248, 12, 184);
	}

	public static string LookupString3682()
	{
		return CachedStrings[3682] ?? DecodeSegment(3682, 81260, 12, 185);
	}

	public static string LookupString3683()
	{
		return CachedStrings[3683] ?? DecodeSegment(3683, 81272, 12, 186);
	}

	public static string LookupString3684()
	{
		return CachedStrings[3684] ?? DecodeSegment(3684, 81284, 12, 187);
	}

	public static string LookupString3685()
	{
		return CachedStrings[3685] ?? DecodeSegment(3685, 81296, 12, 188);
	}

	public static string LookupString3686()
	{
		return CachedStrings[3686] ?? DecodeSegment(3686, 81308, 12, 189);
	}

	public static string LookupString3687()
	{
		return CachedStrings[3687] ?? DecodeSegment(3687, 81320, 12, 190);
	}

	/// <summary>
	/// The run of twelves ends here with length 49, so the next segment starts at 81332 + 49 =
	/// 81381.
	/// </summary>
	public static string LookupString3688()
	{
		return CachedStrings[3688] ?? DecodeSegment(3688, 81332, 49, 191);
	}

	/// <summary>
	/// Length 221, from 81381 to 81602. The same length reappears at index 3693, but the two calls
	/// give different offsets, so they name different segments.
	/// </summary>
	public static string LookupString3689()
	{
		return CachedStrings[3689] ?? DecodeSegment(3689, 81381, 221, 192);
	}

	public static string LookupString3690()
	{
		return CachedStrings[3690] ?? DecodeSegment(3690, 81602, 10, 193);
	}

	public static string LookupString3691()
	{
		return CachedStrings[3691] ?? DecodeSegment(3691, 81612, 25, 194);
	}

	public static string LookupString3692()
	{
		return CachedStrings[3692] ?? DecodeSegment(3692, 81637, 46, 195);
	}

	/// <summary>
	/// The second 221-long segment, from 81683 to 81904. It is followed directly by a 194-long one.
	/// </summary>
	public static string LookupString3693()
	{
		return CachedStrings[3693] ?? DecodeSegment(3693, 81683, 221, 196);
	}

	/// <summary>
	/// Length 194 covers 81904 to 82098. Here the fourth argument is 3694 mod 250 = 194, plus 3 =
	/// 197.
	/// </summary>
	public static string LookupString3694()
	{
		return CachedStrings[3694] ?? DecodeSegment(3694, 81904, 194, 197);
	}

	public static string LookupString3695()
	{
		return CachedStrings[3695] ?? DecodeSegment(3695, 82098, 11, 198);
	}

	public static string LookupString3696()
	{
		return CachedStrings[3696] ?? DecodeSegment(3696, 82109, 6, 199);
	}

	public static string LookupString3697()
	{
		return CachedStrings[3697] ?? DecodeSegment(3697, 82115, 8, 200);
	}

	public static string LookupString3698()
	{
		return CachedStrings[3698] ?? DecodeSegment(3698, 82123, 26, 201);
	}

	public static string LookupString3699()
	{
		return CachedStrings[3699] ?? DecodeSegment(3699, 82149, 44, 202);
	}

	public static string LookupString3700()
	{
		return CachedStrings[3700] ?? DecodeSegment(3700, 82193, 15, 203);
	}

	public static string LookupString3701()
	{
		return CachedStrings[3701] ?? DecodeSegment(3701, 82208, 30, 204);
	}

	public static string LookupString3702()
	{
		return CachedStrings[3702] ?? DecodeSegment(3702, 82238, 57, 205);
	}

	public static string LookupString3703()
	{
		return CachedStrings[3703] ?? DecodeSegment(3703, 82295, 17, 206);
	}

	public static string LookupString3704()
	{
		return CachedStrings[3704] ?? DecodeSegment(3704, 82312, 23, 207);
	}

	/// <summary>
	/// Segment of 84 from 82335 to 82419. The lengths around it return to small values without any
	/// change to offset continuity.
	/// </summary>
	public static string LookupString3705()
	{
		return CachedStrings[3705] ?? DecodeSegment(3705, 82335, 84, 208);
	}

	public static string LookupString3706()
	{
		return CachedStrings[3706] ?? DecodeSegment(3706, 82419, 15, 209);
	}

	public static string LookupString3707()
	{
		return CachedStrings[3707] ?? DecodeSegment(3707, 82434, 21, 210);
	}

	public static string LookupString3708()
	{
		return CachedStrings[3708] ?? DecodeSegment(3708, 82455, 54, 211);
	}

	public static string LookupString3709()
	{
		return CachedStrings[3709] ?? DecodeSegment(3709, 82509, 21, 212);
	}

	public static string LookupString3710()
	{
		return CachedStrings[3710] ?? DecodeSegment(3710, 82530, 9, 213);
	}

	public static string LookupString3711()
	{
		return CachedStrings[3711] ?? DecodeSegment(3711, 82539, 24, 214);
	}

	public static string LookupString3712()
	{
		return CachedStrings[3712] ?? DecodeSegment(3712, 82563, 13, 215);
	}

	public static string LookupString3713()
	{
		return CachedStrings[3713] ?? DecodeSegment(3713, 82576, 11, 216);
	}

	public static string LookupString3714()
	{
		return CachedStrings[3714] ?? DecodeSegment(3714, 82587, 34, 217);
	}

	public static string LookupString3715()
	{
		return CachedStrings[3715] ?? DecodeSegment(3715, 82621, 9, 218);
	}

	public static string LookupString3716()
	{
		return CachedStrings[3716] ?? DecodeSegment(3716, 82630, 8, 219);
	}

	/// <summary>
	/// From here the lengths repeat 9, 9, 8, so each group of three accessors advances the offset
	/// by 26. From 82638 that gives 82664 at index 3720, and after fourteen more groups, 83028 at
	/// index 3762.
	/// </summary>
	public static string LookupString3717()
	{
		return CachedStrings[3717] ?? DecodeSegment(3717, 82638, 9, 220);
	}

	public static string LookupString3718()
	{
		return CachedStrings[3718] ?? DecodeSegment(3718, 82647, 9, 221);
	}

	public static string LookupString3719()
	{
		return CachedStrings[3719] ?? DecodeSegment(3719, 82656, 8, 222);
	}

	public static string LookupString3720()
	{
		return CachedStrings[3720] ?? DecodeSegment(3720, 82664, 9, 223);
	}

	public static string LookupString3721()
	{
		return CachedStrings[3721] ?? DecodeSegment(3721, 82673, 9, 224);
	}

	public static string LookupString3722()
	{
		return CachedStrings[3722] ?? DecodeSegment(3722, 82682, 8, 225);
	}

	public static string LookupString3723()
	{
		return CachedStrings[3723] ?? DecodeSegment(3723, 82690, 9, 226);
	}

	public static string LookupString3724()
	{
		return CachedStrings[3724] ?? DecodeSegment(3724, 82699, 9, 227);
	}

	public static string LookupString3725()
	{
		return CachedStrings[3725] ?? DecodeSegment(3725, 82708, 8, 228);
	}

	public static string LookupString3726()
	{
		return CachedStrings[3726] ?? DecodeSegment(3726, 82716, 9, 229);
	}

	public static string LookupString3727()
	{
		return CachedStrings[3727] ?? DecodeSegment(3727, 82725, 9, 230);
	}

	public static string LookupString3728()
	{
		return CachedStrings[3728] ?? DecodeSegment(3728, 82734, 8, 231);
	}

	public static string LookupString3729()
	{
		return CachedStrings[3729] ?? DecodeSegment(3729, 82742, 9, 232);
	}

	public static string LookupString3730()
	{
		return CachedStrings[3730] ?? DecodeSegment(3730, 82751, 9, 233);
	}

	public static string LookupString3731()
	{
		return CachedStrings[3731] ?? DecodeSegment(3731, 82760, 8, 234);
	}

	public static string LookupString3732()
	{
		return CachedStrings[3732] ?? DecodeSegment(3732, 82768, 9, 235);
	}

	/// <summary>
	/// Within the 9, 9, 8 cycle: 82664 + 4 × 26 = 82768 opens the group for 3732. So 3733 sits at
	/// 82768 + 9 = 82777, as passed here.
	/// </summary>
	public static string LookupString3733()
	{
		return CachedStrings[3733] ?? DecodeSegment(3733, 82777, 9, 236);
	}

	public static string LookupString3734()
	{
		return CachedStrings[3734] ?? DecodeSegment(3734, 82786, 8, 237);
	}

	public static string LookupString3735()
	{
		return CachedStrings[3735] ?? DecodeSegment(3735, 82794, 9, 238);
	}

	public static string LookupString3736()
	{
		return CachedStrings[3736] ?? DecodeSegment(3736, 82803, 9, 239);
	}

	public static string LookupString3737()
	{
		return CachedStrings[3737] ?? DecodeSegment(3737, 82812, 8, 240);
	}

	public static string LookupString3738()
	{
		return CachedStrings[3738] ?? DecodeSegment(3738, 82820, 9, 241);
	}

	public static string LookupString3739()
	{
		return CachedStrings[3739] ?? DecodeSegment(3739, 82829, 9, 242);
	}

	public static string LookupString3740()
	{
		return CachedStrings[3740] ?? DecodeSegment(3740, 82838, 8, 243);
	}

	public static string LookupString3741()
	{
		return CachedStrings[3741] ?? DecodeSegment(3741, 82846, 9, 244);
	}

	public static string LookupString3742()
	{
		return CachedStrings[3742] ?? DecodeSegment(3742, 82855, 9, 245);
	}

	public static string LookupString3743()
	{
		return CachedStrings[3743] ?? DecodeSegment(3743, 82864, 8, 246);
	}

	public static string LookupString3744()
	{
		return CachedStrings[3744] ?? DecodeSegment(3744, 82872, 9, 247);
	}

	public static string LookupString3745()
	{
		return CachedStrings[3745] ?? DecodeSegment(3745, 82881, 9, 248);
	}

	public static string LookupString3746()
	{
		return CachedStrings[3746] ?? DecodeSegment(3746, 82890, 8, 249);
	}

	public static string LookupString3747()
	{
		return CachedStrings[3747] ?? DecodeSegment(3747, 82898, 9, 250);
	}

	public static string LookupString3748()
	{
		return CachedStrings[3748] ?? DecodeSegment(3748, 82907, 9, 251);
	}

	/// <summary>
	/// The fourth argument is 252, the highest in this range: 3749 mod 250 is 249, plus 3.
	/// </summary>
	public static string LookupString3749()
	{
		return CachedStrings[3749] ?? DecodeSegment(3749, 82916, 8, 252);
	}

	/// <summary>
	/// The fourth argument drops back to 3 here because 3750 mod 250 is 0. The following accessors
	/// count up again from 4, while the offsets keep rising with no reset.
	/// </summary>
	public static string LookupString3750()
	{
		return CachedStrings[3750] ?? DecodeSegment(3750, 82924, 9, 3);
	}

	public static string LookupString3751()
	{
		return CachedStrings[3751] ?? DecodeSegment(3751, 82933, 9, 4);
	}

	public static string LookupString3752()
	{
		return CachedStrings[3752] ?? DecodeSegment(3752, 82942, 8, 5);
	}

	public static string LookupString3753()
	{
		return CachedStrings[3753] ?? DecodeSegment(3753, 82950, 9, 6);
	}

	public static string LookupString3754()
	{
		return CachedStrings[3754] ?? DecodeSegment(3754, 82959, 9, 7);
	}

	public static string LookupString3755()
	{
		return CachedStrings[3755] ?? DecodeSegment(3755, 82968, 8, 8);
	}

	/// <summary>
	/// The fourth argument is 9, from 3756 mod 250 = 6 plus 3. The offset 82976 continues the 9, 9,
	/// 8 cycle unaffected by the wrap.
	/// </summary>
	public static string LookupString3756()
	{
		return CachedStrings[3756] ?? DecodeSegment(3756, 82976, 9, 9);
	}

	public static string LookupString3757()
	{
		return CachedStrings[3757] ?? DecodeSegment(3757, 82985, 9, 10);
	}

	public static string LookupString3758()
	{
		return CachedStrings[3758] ?? DecodeSegment(3758, 82994, 8, 11);
	}

	public static string LookupString3759()
	{
		return CachedStrings[3759] ?? DecodeSegment(3759, 83002, 9, 12);
	}

	public static string LookupString3760()
	{
		return CachedStrings[3760] ?? DecodeSegment(3760, 83011, 9, 13);
	}

	public static string LookupString3761()
	{
		return CachedStrings[3761] ?? DecodeSegment(3761, 83020, 8, 14);
	}

	/// <summary>
	/// Last accessor in this range. Offset 83028 plus length 9 gives 83037 as the end of the
	/// covered span. The fourth argument is 3762 mod 250 = 12, plus 3 = 15.
	/// </summary>
	public static string LookupString3762()
	{
		return CachedStrings[3762] ?? DecodeSegment(3762, 83028, 9, 15);
	}
}
